/*
 * Turns an app link string into a booking screen or an error screen. Execute checks that the text
 * is an absolute URI on the app-link host whose first path segment is desk or room.
 * HandleRoomOrDeskLink then reads portal, site and id from the query, checks them against the
 * local database, asks EntityEnabledCommand whether the desk or room is enabled, and shows
 * BookRoomViewModel or BookDeskViewModel through the given navigator. Each failed check shows
 * AppLinkErrorViewModel with a description and stops there. Exceptions anywhere in the chain are
 * only reported to analytics.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Extensions;
using DalnoZa.Utilities;
using DalnoZa.Views.User;
using Microsoft.EntityFrameworkCore;

namespace DalnoZa.Services.Navigation
{
    public class AppLinkHandler : IAppLinkHandler
    {
        /// <summary>
        /// The host must equal this, compared ignoring case; the scheme and port are not checked.
        /// </summary>
        private const string AppLinkHostName = "applink.oblatra.example";
        /// <summary>
        /// These are the accepted first path segments, compared ignoring case; the segment text is
        /// later passed on unchanged as the entity kind.
        /// </summary>
        private const string DeskSegment = "desk";
        private const string RoomSegment = "room";
        /// <summary>
        /// Query keys that carry the portal, site and entity ids; each value must parse to a
        /// non-zero int.
        /// </summary>
        private const string PortalParameter = "portal";
        private const string SiteParameter = "site";
        private const string IdParameter = "id";

        private readonly IAnalyticsService _analyticsService;

        public AppLinkHandler(
            IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Never throws to the caller. An empty string throws ArgumentException only to reach the
        /// catch below, so it is tracked but shows no error page; every other rejection shows
        /// AppLinkErrorViewModel with the raw link.
        /// </summary>
        public async Task Execute(INavigator navigator, string linkString)
        {
            try
            {
                if (string.IsNullOrEmpty(linkString))
                 {
                       throw new ArgumentException("'linkString' is null or empty");
                 }

                 // Relative strings such as "room?id=1" fail here because UriKind.Absolute is
                 // required.
                 var wellFormedLink = Uri.TryCreate(linkString, UriKind.Absolute, out var link);

                 if (!wellFormedLink)
                 {
                       await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                             Link = linkString,
                             ErrorDescription = "Data is not a well-formed URI"
                       });
                   return;
                 }

                 if (false == string.Equals(link?.Host, AppLinkHostName, StringComparison.InvariantCultureIgnoreCase))
                 {
                       await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                             Link = linkString,
                             ErrorDescription = "URI is not a Oblatra AppLink URI"
                       });
                   return;
                 }

                 // Null means the path has no segment, e.g. a link that ends at the host.
                 var firstSegment = link?.GetFirstSegment();
                 if (firstSegment == null)
                 {
                       await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                             Link = linkString,
                             ErrorDescription = "URI does not contain any segments."
                       });
                   return;
                 }

                 if (string.Equals(firstSegment, DeskSegment, StringComparison.InvariantCultureIgnoreCase) || 
                     string.Equals(firstSegment, RoomSegment, StringComparison.InvariantCultureIgnoreCase))
                 {
                      // Awaited so that exceptions from the database checks and the enabled check
                      // also land in the catch below.
                      await HandleRoomOrDeskLink(navigator, link, firstSegment);
                      return;
                 }

                 await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                       Link = linkString,
                       ErrorDescription = "There is no handler registered for the URI."
                 });
            }
            catch (Exception ex)
            {
                // Failures are only recorded; the user sees no screen for them.
                _analyticsService.TrackError(ex);
            }
        }

        private async Task HandleRoomOrDeskLink(INavigator navigator, Uri link, string firstSegment)
        {
            // Checks run in the order portal, site, id, and each stops at the first failure. A
            // missing key or non-numeric value leaves TryParse's result at 0, so
            // "?portal=3&site=abc&id=12" passes the portal check and stops with the site message;
            // negative numbers pass.
            var queryString = link.Query == null ? new HttpQSCollection() : HttpQSCollection.ParseQueryString(link.Query);
            queryString.TryGetValue(PortalParameter, out var portalIdString);
            int.TryParse(portalIdString, out var portalId);
            if (portalId == 0)
            {
                await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                    Link = link.ToString(), 
                    ErrorDescription = $"URL does not contain a portal id."
                });
                return;
            }

            queryString.TryGetValue(SiteParameter, out var siteIdString);
            int.TryParse(siteIdString, out var siteId);
            if (siteId == 0)
            {
                await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                    Link = link.ToString(), 
                    ErrorDescription = $"URL does not contain a site id."
                });
                return;
            }

            queryString.TryGetValue(IdParameter, out var entityIdString);
            int.TryParse(entityIdString, out var entityId);
            if (entityId == 0)
            {
                await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                    Link = link.ToString(), 
                    ErrorDescription = $"URL does not contain an id."
                });
                return;
            }

            // The context is disposed at the end of this block, before the enabled check runs.
            using (var context = new DaldeVik())
            {
                // Only portals present in local data pass, so an unknown portal id is reported as
                // being logged in to a different portal.
                var portalExists = context.Portals.Any(p => p.Id == portalId);
                if (false == portalExists)
                {
                    await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                        Link = link.ToString(), 
                        ErrorDescription = "You are logged in to a different portal."
                    });
                    return;
                }

                // Read with AsNoTracking because the site is only inspected; no row means the site
                // is absent from local data.
                var site = context.Sites.Where(s => s.Id == siteId).AsNoTracking().FirstOrDefault();
                if (site == null)
                {
                    await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                        Link = link.ToString(), 
                        ErrorDescription = "You do not have access to this site."
                    });
                    return;
                }

                // Room links need the site's ServiceRoom flag and desk links need its ServiceDesk
                // flag.
                if (string.Equals(firstSegment, RoomSegment, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (site == null || site.ServiceRoom == false)
                    {
                        await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                            Link = link.ToString(), 
                            ErrorDescription = "You do not have permission to book rooms for this site."
                        });
                        return;
                    }
                }

                if (string.Equals(firstSegment, DeskSegment, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (site == null || site.ServiceDesk == false)
                    {
                        await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                            Link = link.ToString(), 
                            ErrorDescription = "You do not have permission to book desks for this site."
                        });
                        return;
                    }
                }
            }

            // firstSegment keeps the link's casing, so "Room" is sent as the entity kind exactly
            // as written.
            var command = ServiceLocator.Current.Resolve<EntityEnabledCommand>();
            command.Request = new EntityEnabledCommand.RequestModel
            {
                Entity = firstSegment,
                EntityID = entityId
            };

            await command.Execute();

            // A disabled entity gets an error titled "Unavailable", and this error does not carry
            // the link.
            if (!command.Response.Enabled)
            {
                await navigator.Show<AppLinkErrorViewModel>(new AppLinkErrorViewModel.InitObj {
                    Title = "Unavailable",
                    ErrorDescription = $"This {firstSegment} is currently disabled"
                });
            }
            else
            {
                // Only desk and room reach this method, so the else branch handles a desk link.
                if(string.Equals(firstSegment, RoomSegment, StringComparison.InvariantCultureIgnoreCase))
                    await navigator.Show<BookRoomViewModel>(new BookRoomViewModel.AppLink {
                        SiteId = siteId,
                        EntityId = entityId
                    });
                else
                    await navigator.Show<BookDeskViewModel>(new BookDeskViewModel.AppLink {
                        SiteId = siteId,
                        EntityId = entityId
                    });
            }
        }
    }
}
