/*
 * Fetches the device's screen configuration from the server with a conditional ETag request and
 * copies it into the local database. The stored copy is one screen config, one area, either one
 * room or one desk with its resources, one service-info row, the site's unavailability items and
 * the company list. Execute runs off the main thread and uses one DaldeVik context for every step,
 * saving once at the end, so an exception or cancellation before SaveChanges discards all tracked
 * edits. Most single-row tables follow one pattern: read the first row, drop it if its key differs
 * from the server's, add a fresh row under the new key, then copy fields onto it.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Net;
using System.Threading;

using static DalnoZa.Data.Http.ScreenConfigQuery;

namespace DalnoZa.Data.Sync
{
    public class SyncScreenConfig
    {
        /// <summary>
        /// Returns false when the server reports no change and true after saving an update; throws
        /// SyncFailedException on any other HTTP status and OperationCanceledException at each
        /// cancellation checkpoint.
        /// </summary>
        public bool Execute(CancellationToken cancellationToken = default)
        {
            // The query below is waited on synchronously with GetAwaiter().GetResult(), so this
            // check keeps that blocking wait off the main thread.
            if (Xamarin.Essentials.MainThread.IsMainThread) throw new Exception("Running sync on main thread is not allowed");

            cancellationToken.ThrowIfCancellationRequested();

            using (var context = new DaldeVik())
            {
                // The table is treated as holding at most one config row; only the first is read.
                var row = context.ScreenConfigs.FirstOrDefault();

                var query = ServiceLocator.Current.Resolve<ScreenConfigQuery>();
                // On the first run no row exists, so ETagIn is null; afterwards it carries the
                // ETag saved by UpdateScreenConfig.
                query.ETagIn = row?.ETag;
                query.Execute().GetAwaiter().GetResult();

                // The stored copy is current, so nothing is touched and no save happens.
                if (query.ResponseStatusCode == HttpStatusCode.NotModified)
                {
                    return false;
                }
                else if (query.ResponseStatusCode != HttpStatusCode.OK)
                {
                    // Any other status, such as 404 or 500, aborts before any local row is
                    // changed.
                    throw new SyncFailedException();
                }

                var model = query.Response;

                cancellationToken.ThrowIfCancellationRequested();

                // A key is not rewritten in place: the old row is removed and a new one is added.
                // For example, stored Id 5 and DeviceId 7 delete row 5 and insert row 7.
                if (row != null && row.Id != model.DeviceId)
                {
                    context.ScreenConfigs.Remove(row);
                    row = null;
                }

                if (row == null)
                {
                    row = new ScreenConfig() { Id = model.DeviceId };
                    context.ScreenConfigs.Add(row);
                }

                // The ETag is copied here too, so the next Execute sends it and can get
                // NotModified.
                UpdateScreenConfig(row, model);

                cancellationToken.ThrowIfCancellationRequested();

                // The area goes through the same replace-on-key-change pattern, keyed by
                // Entity.AreaId.
                var area = context.Areas.FirstOrDefault();
                if (area != null && area.Id != model.Entity.AreaId)
                {
                    context.Areas.Remove(area);
                    area = null;
                }

                if (area == null)
                {
                    area = new Area() { Id = model.Entity.AreaId };
                    context.Areas.Add(area);
                }

                UpdateScreenArea(context, model.SiteId, area, model.Entity);

                cancellationToken.ThrowIfCancellationRequested();

                // Only Room takes the room branch; every other service value is handled as a desk.
                var serviceType = (ServiceType)model.Service;
                if (serviceType== ServiceType.Room)
                {
                    var room = context.Rooms.FirstOrDefault();
                    if (room != null && room.Id != model.Entity.Id)
                    {
                        context.Rooms.Remove(room);
                        room = null;
                    }

                    if (room == null)
                    {
                        room = new Room() { Id = model.Entity.Id };
                        context.Rooms.Add(room);
                    }

                    UpdateScreenRoom(area, room, model.Entity);

                    cancellationToken.ThrowIfCancellationRequested();

                    // The room's resources are merged from the same response list that the desk
                    // branch would use.
                    UpdateScreenRoomResourcess(context, room, model);
                }
                else
                {
                    var desk = context.Desks.FirstOrDefault();
                    if (desk != null && desk.Id != model.Entity.Id)
                    {
                        context.Desks.Remove(desk);
                        desk = null;
                    }

                    if (desk == null)
                    {
                        desk = new Desk() { Id = model.Entity.Id };
                        context.Desks.Add(desk);
                    }

                    UpdateScreenDesk(area, desk, model.Entity);

                    cancellationToken.ThrowIfCancellationRequested();

                    UpdateScreenDeskResourcess(context, desk, model);
                }

                cancellationToken.ThrowIfCancellationRequested();

                // Service info has no Id compare; the row is kept only when both SiteId and
                // service type still match.
                var serviceInfo = context.ServiceInfos.FirstOrDefault();
                if (serviceInfo != null)
                {
                    if (serviceInfo.SiteId != model.SiteId || serviceInfo.ServiceType != serviceType)
                    {
                        context.ServiceInfos.Remove(serviceInfo);
                        serviceInfo = null;
                    }
                }

                if (serviceInfo == null)
                {
                    serviceInfo = new ServiceInfo() { SiteId = model.SiteId, ServiceType = serviceType };
                    context.ServiceInfos.Add(serviceInfo);
                }

                UpdateScreenServiceInfo(model.SiteId, serviceType, serviceInfo, model.ServiceInfo);

                cancellationToken.ThrowIfCancellationRequested();

                // This runs after UpdateScreenArea, so a site added there is already tracked and
                // Find can return it before it is saved.
                UpdateScreenUnavailabilityItems(context, model);

                cancellationToken.ThrowIfCancellationRequested();

                // Stored companies are matched to model companies by Id, and UpdateCompany copies
                // the fields onto each match.
                context.Companies.Merge(
                    model.Companies, 
                    r => r.Id, 
                    m => m.Id, 
                    UpdateCompany
                    );

                // All removals, additions and edits from every step above are committed in this
                // one call.
                context.SaveChanges();
            }

            return true;
        }

        /// <summary>
        /// Numeric service and LED values are cast straight to their enums, with no range check.
        /// </summary>
        private void UpdateScreenConfig(ScreenConfig row, ScreenConfigQuery.ResponseModel model)
        {
            row.Id = model.DeviceId;
            row.Name = model.Name;
            row.Service = (ServiceType)model.Service;
            row.LogoFileName = model.LogoFileName;
            row.UseCustomLogo = model.UseCustomLogo;
            row.DisplayTodaysBookings = model.DisplayTodaysBookings;
            row.DisplayBookingTitle = model.DisplayBookingTitle;
            row.LedActiviationType = (LedActivationType)model.LedActiviationType;
            row.EarlyCheckInMins = model.EarlyCheckInMins;
            row.AmberNotCheckedInEnabled = model.AmberNotCheckedInEnabled;
            row.AmberMinsBeforeMeetingStart = model.AmberMinsBeforeMeetingStart;
            row.AmberMinsBeforeMeetingFinish = model.AmberMinsBeforeMeetingFinish;
            row.AutoCheckOutNoShowMins = model.AutoCheckOutNoShowMins;
            row.NfcEnabled = model.NfcEnabled;
            row.CheckForUpdates = model.CheckForUpdates;
            row.PollingRateSecs = model.PollingRateSecs;
            row.FaultReportingEnabled = model.FaultReportingEnabled;
            row.CustomColour_IsUnavailable_Hex = model.CustomColour_IsUnavailable_Hex;
            row.ScreenExtendDelaySeconds = model.ScreenExtendDelaySeconds;
            row.IsSynced = model.IsSynced;
            row.ETag = model.ETag;
        }

        /// <summary>
        /// Each day's end time passes through FixServiceEndTime, while start times are copied
        /// unchanged.
        /// </summary>
        private void UpdateScreenServiceInfo(int siteId, ServiceType serviceType, ServiceInfo r, ServiceInfoModel m)
        {
            r.SiteId = siteId;
            r.ServiceType = serviceType;
            r.Monday = m.Monday;
            r.MondayStart = m.MondayStart;
            r.MondayEnd = FixServiceEndTime(m.MondayEnd);
            r.Tuesday = m.Tuesday;
            r.TuesdayStart = m.TuesdayStart;
            r.TuesdayEnd = FixServiceEndTime(m.TuesdayEnd);
            r.Wednesday = m.Wednesday;
            r.WednesdayStart = m.WednesdayStart;
            r.WednesdayEnd = FixServiceEndTime(m.WednesdayEnd);
            r.Thursday = m.Thursday;
            r.ThursdayStart = m.ThursdayStart;
            r.ThursdayEnd = FixServiceEndTime(m.ThursdayEnd);
            r.Friday = m.Friday;
            r.FridayStart = m.FridayStart;
            r.FridayEnd = FixServiceEndTime(m.FridayEnd);
            r.Saturday = m.Saturday;
            r.SaturdayStart = m.SaturdayStart;
            r.SaturdayEnd = FixServiceEndTime(m.SaturdayEnd);
            r.Sunday = m.Sunday;
            r.SundayStart = m.SundayStart;
            r.SundayEnd = FixServiceEndTime(m.SundayEnd);
            r.SlotMins = m.SlotMins;
            // The notice-period settings are not read from the model; every sync clears them to
            // null and false.
            r.MinNoticeTime = null;
            r.MinNoticeDays = null;
            r.MaxNoticePeriod = null;
            r.MaxNoticeValue = null;
            r.UseCustomMaxNoticePeriod = false;
            r.CustomMaxNoticePeriodMonths = null;
            r.CustomMaxNoticePeriodWeeks = null;
            r.CustomMaxNoticePeriodDays = null;
        }

        /// <summary>
        /// The site link changes only when the area's SiteId differs from siteId. Find checks
        /// tracked entities before the database, and if none exists a Site carrying only the Id is
        /// added.
        /// </summary>
        private void UpdateScreenArea(DaldeVik context, int siteId, Area r, EntityModel m)
        {
            r.Id = m.AreaId;
            r.Name = m.AreaName;

            if (r.SiteId != siteId)
            {
                var site = context.Sites.Find(siteId);
                if (site == null)
                {
                    site = new Site() { Id = siteId };
                    context.Sites.Add(site);
                }
                r.Site = site;
                r.SiteId = site.Id;
            }
        }

        /// <summary>
        /// The area passed in is the one Execute resolved for m.AreaId, so a changed AreaId always
        /// ends up equal to m.AreaId.
        /// </summary>
        private void UpdateScreenDesk(Area area, Desk r, EntityModel m)
        {
            r.Id = m.Id;
            r.Name = m.Name;

            if (r.AreaId != m.AreaId)
            {
                r.Area = area;
                r.AreaId = area.Id;
            }
        }

        /// <summary>
        /// This follows UpdateScreenDesk and adds capacity and early check-in minutes; the area
        /// relink rule is the same.
        /// </summary>
        private void UpdateScreenRoom(Area area, Room r, EntityModel m)
        {
            r.Id = m.Id;
            r.Name = m.Name;
            r.Capacity = m.Capacity;
            r.EarlyCheckInMins = m.EarlyCheckInMins;

            if (r.AreaId != m.AreaId)
            {
                r.Area = area;
                r.AreaId = area.Id;
            }
        }

        /// <summary>
        /// The collection is loaded explicitly first so the merge compares against every stored
        /// resource of the room and not just those already tracked. Keys missing from the
        /// collection are looked up with Find.
        /// </summary>
        private void UpdateScreenRoomResourcess(DaldeVik context, Room room, ResponseModel response)
        {
            context.Entry(room).Collection(s => s.RoomResources).Load();
            room.RoomResources.MergeRelationships(
                response.Resources,
                r => r.Id,
                m => m.Id,
                k => context.RoomResources.Find(k),
                (r, m) =>
                {
                    r.Id = m.Id;
                    r.Detail = m.Detail;

                    if (r.ResourceTypeId != m.ResourceTypeId)
                    {
                        // When no ResourceType with that Id is found, a new one carrying only the
                        // Id is attached through the navigation property.
                        var resourceType = context.ResourceTypes.Find(m.ResourceTypeId) ?? new ResourceType() { Id = m.ResourceTypeId };
                        r.ResourceType = resourceType;
                        r.ResourceTypeId = resourceType.Id;
                    }
                });
        }

        /// <summary>
        /// This mirrors UpdateScreenRoomResourcess for desk resources, using the same response
        /// resource list and the same resource-type handling.
        /// </summary>
        private void UpdateScreenDeskResourcess(DaldeVik context, Desk desk, ResponseModel response)
        {
            context.Entry(desk).Collection(s => s.DeskResources).Load();
            desk.DeskResources.MergeRelationships(
                response.Resources,
                r => r.Id,
                m => m.Id,
                k => context.DeskResources.Find(k),
                (r, m) =>
                {
                    r.Id = m.Id;
                    r.Detail = m.Detail;

                    if (r.ResourceTypeId != m.ResourceTypeId)
                    {
                        var resourceType = context.ResourceTypes.Find(m.ResourceTypeId) ?? new ResourceType() { Id = m.ResourceTypeId };
                        r.ResourceType = resourceType;
                        r.ResourceTypeId = resourceType.Id;
                    }
                });
        }

        private void UpdateScreenUnavailabilityItems(DaldeVik context, ResponseModel response)
        {
            var site = context.Sites.Find(response.SiteId);
            // Unavailability items hang off the site, so they are loaded and merged under the
            // response's SiteId.
            context.Entry(site).Collection(s => s.UnavailabilityItems).Load();
            site.UnavailabilityItems.MergeRelationships(
                response.UnavailablityItems,
                r => r.Id,
                m => m.Id,
                k => context.UnavailabilityItems.Find(k),
                (r, m) =>
                {
                    r.Id = m.Id;
                    // Every item is stamped with the response's entity id and service type, not
                    // with values from the item itself.
                    r.EntityId = response.Entity.Id;
                    r.ServiceType = (ServiceType)response.Service;
                    r.From_DateOnly = m.FromLocal_DateOnly;
                    r.To_DateOnly = m.ToLocal_DateOnly;
                    r.Description = m.Description;
                });
        }

        private void UpdateCompany(Company row, CompanyModel model)
        {
            row.Id = model.Id;
            row.Name = model.Name;
            row.LogoName = model.LogoName;
        }

        /// <summary>
        /// Maps an end time of 23:59 to midnight (TimeSpan.Zero). Only hours and minutes are
        /// compared, so 23:59:30 and even 1.23:59 both become Zero, while 23:58 is returned
        /// unchanged.
        /// </summary>
        private TimeSpan FixServiceEndTime(TimeSpan timeSpan)
        {
            if (timeSpan.Hours == 23 && timeSpan.Minutes == 59)
            {
                return TimeSpan.Zero;
            };

            return timeSpan;
        }
    }
}
