/*
 * Pulls portal-wide reference data in one conditional request, using the ETag stored under
 * "portal". It then merges the portal, site groups, sites, divisions, colors, time zones,
 * currencies, resource types and booking types into local tables. Parents are merged before the
 * children that look them up with Find: portal before groups, groups before sites, and sites
 * before booking types. The new ETag, the choice of current site and all merged rows are saved by
 * one SaveChanges. Nothing from the pass is saved if cancellation or an error stops it first.
 */
using System.Linq;
using System.Net;
using System.Threading;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Essentials;

namespace DalnoZa.Data.Sync
{
    public class SyncPortal
    {
        private readonly ISettingsService _settingsService;
        private readonly IMessageService _messageService;

        public SyncPortal(ISettingsService settingsService, IMessageService messageService)
        {
            _settingsService = settingsService;
            _messageService = messageService;
        }

        public bool Execute(CancellationToken cancellationToken = new CancellationToken())
        {
            if (MainThread.IsMainThread)
                throw new System.Exception("Running sync on main thread is not allowed");

            cancellationToken.ThrowIfCancellationRequested();

            using (var context = new DaldeVik())
            {
                var query = ServiceLocator.Current.Resolve<PortalQuery>();
                query.ETagIn = context.ETags.Find("portal")?.Value;
                query.Execute().GetAwaiter().GetResult();
                if (query.ResponseStatusCode == HttpStatusCode.NotModified)
                    return false;
                if (query.ResponseStatusCode != HttpStatusCode.OK)
                    throw new SyncFailedException();
                var model = query.Response;

                cancellationToken.ThrowIfCancellationRequested();

                // The single portal is wrapped in an array so it goes through the same merge path
                // as the lists.
                context.Portals.Merge(new[] { model.Portal }, r => r.Id, m => m.Id, (r, m) =>
                {
                    UpdatePortal(r, m);
                });

                cancellationToken.ThrowIfCancellationRequested();

                context.SiteGroups.Merge(model.SiteGroups, r => r.Id, m => m.Id, (r, m) =>
                {
                    UpdateSiteGroup(context, r, m);
                });

                cancellationToken.ThrowIfCancellationRequested();

                context.Sites.Merge(model.Sites, r => r.Id, m => m.Id, (r, m) =>
                {
                    UpdateSite(context, r, m);
                });

                cancellationToken.ThrowIfCancellationRequested();

                context.Divisions.Merge(model.Divisions, r => r.Id, m => m.Id, UpdateDivision);

                cancellationToken.ThrowIfCancellationRequested();

                context.Colors.Merge(model.Colors, r => r.Id, m => m.Id, UpdateColor);

                cancellationToken.ThrowIfCancellationRequested();

                context.TimeZones.Merge(model.TimeZones, r => r.Id, m => m.Id, UpdateTimeZone);

                cancellationToken.ThrowIfCancellationRequested();

                context.Currencies.Merge(model.Currencies, r => r.Id, m => m.Id, UpdateCurrency);

                cancellationToken.ThrowIfCancellationRequested();

                context.ResourceTypes.Merge(model.ResourceTypes, r => r.Id, m => m.Id, UpdateResourceType);

                // Keeps booking types with no site, site 0, or a site in this response. For
                // example, with sites {3, 5}, types with SiteId null, 0 or 5 are kept and a type
                // with SiteId 7 is dropped.
                var siteIds = new System.Collections.Generic.HashSet<int>(model.Sites.Select(s => s.Id));
                var bookingTypeModels = model.BookingTypes.Where(bt =>
                    // Remove bookings type with invalid sites
                    !bt.SiteId.HasValue || bt.SiteId.Value == 0 || siteIds.Contains(bt.SiteId.Value))
                    .ToArray();

                cancellationToken.ThrowIfCancellationRequested();

                context.BookingTypes.Merge(bookingTypeModels, r => r.Id, m => m.Id, (r, m) =>
                {
                    UpdateBookingType(context, r, m);
                });

                cancellationToken.ThrowIfCancellationRequested();

                // Uses a constant key, so there is one "portal" ETag row. It is saved with the
                // data, so a pass that fails before SaveChanges keeps the old ETag and repeats the
                // full download next time.
                context.ETags.AddOrUpdate(query, q => "portal", (r, m) =>
                {
                    r.Entity = "portal";
                    r.Value = m.ETagOut;
                });

                cancellationToken.ThrowIfCancellationRequested();

                SetDefaultSite(context, model);

                context.SaveChanges();
            }

            return true;
        }

        /// <summary>
        /// Keeps the current site if it is still in the response. Otherwise it picks the user's
        /// default site, or the first site returned. For example, with current site 9 and sites {3,
        /// 5}, a default of 5 gives 5 and a default of 8 gives 3. With no sites returned,
        /// FirstOrDefault yields 0. If no Myself row exists, as in Screen mode where that step is
        /// skipped, no site is chosen.
        /// </summary>
        private void SetDefaultSite(DaldeVik context, PortalQuery.ResponseModel response)
        {
            _settingsService.SetInt("currentPortalId", response.Portal.Id);
            var currentSiteId = _settingsService.GetInt("currentSiteId");
            if (currentSiteId != null && response.Sites.Any(s => s.Id == currentSiteId.Value))
                return;

            var myself = context.Myself.FirstOrDefault();
            if (myself == null)
                return;
            var defaultSiteId = myself.DefaultSiteId;
            if (!response.Sites.Any(s => s.Id == defaultSiteId))
                defaultSiteId = response.Sites.Select(s => s.Id).FirstOrDefault();
            _settingsService.SetInt("currentSiteId", defaultSiteId);
            // Sent before SaveChanges, so listeners may run before the merged rows are stored.
            _messageService.Send("CurrentSiteChanged");

            var site = context.Sites.Find(defaultSiteId);
            // Flags only the newly chosen site, and only when it is already a tracked or stored
            // row.
            if (site != null)
                site.SyncDetails = true;
        }

        private void UpdateTimeZone(TimeZone row, PortalQuery.TimeZoneModel model)
        {
            row.Id = model.Id;
            row.IanaName = model.IanaName;
        }

        private void UpdateCurrency(Data.Sql.Currency row, PortalQuery.CurrencyModel model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
            row.Code = model.Code;
            row.Symbol = model.Symbol;
        }

        private void UpdateResourceType(Data.Sql.ResourceType row, PortalQuery.ResourceType model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
            row.DisplayOrder = model.DisplayOrder;
        }

        private void UpdateBookingType(DaldeVik context, BookingType row, PortalQuery.BookingTypeModel model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
            // SiteId null and 0 both mean no site.
            if (model.SiteId == null || model.SiteId.Value == 0)
            {
                row.Site = null;
                row.SiteId = null;
            }
            else
            {
                row.SiteId = model.SiteId.Value;
                row.Site = context.Sites.Find(model.SiteId.Value);
                if (row.Site == null)
                    row.Site = new Site { Id = model.SiteId.Value };
            }
            row.IsDefault = model.IsDefault;
            row.DisplayOrder = model.DisplayOrder;
        }

        private void UpdateColor(Data.Sql.Color row, PortalQuery.ColorModel model)
        {
            row.Id = model.Id;
            row.DisplayOrder = model.DisplayOrder;
            row.Description = model.Description;
            string color = null;
            var modelColor = model.Color;
            // Hex values starting with "#" are only uppercased, for example "#ff0000" becomes
            // "#FF0000". Any other value is matched case-insensitively against the public static
            // fields of Xamarin.Forms.Color, converted with ToHex and uppercased. An unknown name
            // stores null.
            if (modelColor.StartsWith("#", System.StringComparison.InvariantCulture))
                color = modelColor.ToUpper();
            else
            {
                var source = typeof(Xamarin.Forms.Color);
                var field = source.GetField(model.Color, System.Reflection.BindingFlags.Static
                    | System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.IgnoreCase);
                if (field != null)
                    color = ((Xamarin.Forms.Color)field.GetValue(null)).ToHex().ToUpper();
            }
            row.Value = color;
        }

        private void UpdatePortal(Portal row, PortalQuery.PortalModel model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
            row.Style = model.Style;
        }

        private void UpdateSiteGroup(DaldeVik context, SiteGroup row, PortalQuery.SiteGroupModel model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
            row.PortalId = model.PortalId;
            // Relies on the portal merged just before this in the same context.
            row.Portal = context.Portals.Find(model.PortalId);
        }

        private void UpdateSite(DaldeVik context, Site row, PortalQuery.SiteModel model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
            row.SiteGroupId = model.SiteGroupId;
            // Relies on the site groups merged just before this in the same context.
            row.SiteGroup = context.SiteGroups.Find(model.SiteGroupId);
            row.ServiceRoom = model.Service_Room;
            row.ServiceDesk = model.Service_Desk;
            row.ServiceParking = model.Service_Parking;
        }

        private void UpdateDivision(Division row, PortalQuery.DivisionModel model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
        }
    }
}
