/*
 * Pulls per-site detail data from the server for each locally stored site flagged for detail sync,
 * and writes it into the local EF Core database. Execute loads those sites in one DaldeVik context
 * and calls SyncSiteDetail for each. It saves once at the end, and only if some site reported a
 * change. SyncSiteDetail sends the stored ETag and last update time and returns early on Not
 * Modified. Otherwise it runs a fixed sequence of Update methods over the same context, each timed
 * by the stopwatch factory and preceded by a cancellation check. Parents are written before
 * children, so lookups by id in later steps find rows added by earlier ones.
 */
using System;
using System.Net;
using System.Linq;
using System.Threading;
using System.Globalization;
using Xamarin.Essentials;
using Microsoft.EntityFrameworkCore;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Utilities;
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;

namespace DalnoZa.Data.Sync
{
    /// <summary>
    /// Its only state is the stopwatch factory, so each Execute call works through its own context
    /// and keeps nothing between runs.
    /// </summary>
    public class SyncSiteDetails
    {
        /// <summary>
        /// Start returns a disposable that is used for the whole run and for each write phase;
        /// every using block closes its span when the timed section ends.
        /// </summary>
        private readonly IStopwatchFactory _stopwatchFactory;
        public SyncSiteDetails(IStopwatchFactory stopwatchFactory)
        {
            _stopwatchFactory = stopwatchFactory;
        }

        /// <summary>
        /// Returns true when at least one site got an OK response and its data was written and
        /// saved. Returns false when there are no flagged sites or every site answered Not
        /// Modified. Throws if called on the main thread, on cancellation, or when any site's
        /// request fails, and in those cases nothing is saved.
        /// </summary>
        public bool Execute(CancellationToken cancellationToken = new CancellationToken())
        {
            // Times the whole run; the discard variable keeps the span open until the method
            // returns.
            using var _ = _stopwatchFactory.Start(nameof(SyncSiteDetails), nameof(Execute));

            // The server call further down is waited on synchronously with GetResult, so running
            // here would block the UI thread for the length of every request.
            if (MainThread.IsMainThread)
            {
                throw new Exception("Running sync on main thread is not allowed");
            }

            cancellationToken.ThrowIfCancellationRequested();
            bool hasChanges = false;

            // One context is shared by every site and every phase, so all edits reach the database
            // through the single SaveChanges below.
            using (var context = new DaldeVik())
            {
                // SiteDetail is included so SyncSiteDetail can read the stored ETag and last
                // update time without a separate load; sites with SyncDetails false are left
                // untouched.
                var sites = context.Sites.Include(s => s.SiteDetail)
                                         .Where(s => s.SyncDetails == true)
                                         .ToArray();

                foreach (var s in sites)
                {
                    // The call is made before the ||, so every site is synced even after an
                    // earlier one set hasChanges. Writing hasChanges || SyncSiteDetail(...) would
                    // short-circuit and skip the remaining sites.
                    var result = SyncSiteDetail(cancellationToken, context, s);
                    hasChanges = hasChanges || result;
                }

                // An exception from any site leaves the using block before this point, so work
                // already done for earlier sites in this run is discarded with the context.
                if (hasChanges == true)
                {
                    context.SaveChanges();
                }
            }

            return hasChanges;
        }

        /// <summary>
        /// Returns false on Not Modified and true after writing the response. Any status other than
        /// OK or Not Modified throws SyncFailedException.
        /// </summary>
        private bool SyncSiteDetail(CancellationToken cancellationToken, DaldeVik context, Site site)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (site.SiteDetail == null)
            {
                // create one with the same id as the site.
                site.SiteDetail = new SiteDetail { Id = site.Id, Site = site };
            }

            // A freshly created detail carries default LastUpdateTime and ETag values, and those
            // are what the query sends for a site that has never been synced.
            var detail = site.SiteDetail;

            // The query object comes from the service locator and is filled in for each site. Its
            // asynchronous Execute is blocked on here, which is why Execute refuses to run on the
            // main thread.
            var query = ServiceLocator.Current.Resolve<SiteQuery>();
            query.SiteId = site.Id;
            query.LastUpdateTime = site.SiteDetail.LastUpdateTime;
            query.ETagIn = detail.ETag;
            query.Execute().GetAwaiter().GetResult();

            // Not Modified means the server matched the stored ETag, so nothing is written and the
            // site counts as unchanged.
            if (query.ResponseStatusCode == HttpStatusCode.NotModified)
            {
                return false;
            }

            if (query.ResponseStatusCode != HttpStatusCode.OK)
            {
                throw new SyncFailedException();
            }

            // The phases below run in a fixed order: areas before desks and rooms, desks before
            // desk resources, rooms before room resources, parking areas before parking spaces.
            // Each child's update step looks its parent up with Find, which also returns entities
            // added to the context but not yet saved.
            var response = query.Response;

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing areas"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateAreas(context, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing service infos"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateServiceInfos(context, site, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing desks"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateDesks(context, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing desk resources"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateDeskResources(context, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing rooms"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateRooms(context, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing room resources"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateRoomResources(context, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing parking areas"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateParkingAreas(context, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing parking spaces"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateParkingSpaces(context, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing unavailability"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateUnavailabilityItems(context, site, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing day allocations"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateDayAllocations(context, site, response);
            }

            using (_stopwatchFactory.Start(nameof(SyncSiteDetails), "writing site details"))
            {
                cancellationToken.ThrowIfCancellationRequested();
                UpdateSiteDetail(context, detail, response);
                // The new ETag is stored only after every phase has finished, so an earlier
                // cancellation or exception leaves the old one in place. It is persisted with
                // everything else by SaveChanges in Execute.
                detail.ETag = query.ETagOut;
            }

            return true;
        }

        /// <summary>
        /// Loads the site's unavailability items first, so the merge works against the stored rows
        /// rather than an unloaded collection. The merge is given Id as the key on both sides, a
        /// Find by key, and a copy step that overwrites every field from the server model.
        /// </summary>
        private void UpdateUnavailabilityItems(DaldeVik context, Site site, SiteQuery.ResponseModel response)
        {
            context.Entry(site).Collection(s => s.UnavailabilityItems).Load();

            var updates = response.UnavailablityItems;

            site.UnavailabilityItems.MergeRelationships(
                updates
                , (r) => r.Id
                , (m) => m.Id
                , (k) => context.UnavailabilityItems.Find(k)
                , (r, m) =>
                {
                    r.Id = m.Id;
                    r.EntityId = m.EntityId;
                    // The server sends an entity type id, which Unavailability maps to a
                    // ServiceType before it is stored.
                    r.ServiceType = Unavailability.EntityTypeIdToServiceType(m.EntityTypeId);
                    r.From_DateOnly = m.From_DateOnly;
                    r.To_DateOnly = m.To_DateOnly;
                    r.Is_Covid = m.Is_Covid;
                    r.AssignmentID = m.AssignmentID;
                }
            );
        }

        /// <summary>
        /// Areas no longer returned for this site are unlinked by clearing Site and SiteId, not
        /// deleted. For example, with local areas {1,2,3} and response {2,3,4}: area 1 loses its
        /// site, 2 and 3 are updated in place, and 4 is looked up with Find and created only if
        /// nothing is found.
        /// </summary>
        private void UpdateAreas(DaldeVik context, SiteQuery.ResponseModel response)
        {
            // Gather all the existing areas and index by id
            var areas = context.Areas
                .Where(a => a.SiteId == response.SiteDetail.Id)
                .ToDictionary(a => a.Id);

            // Gather all the updated areas for easy id-only lookups
            var areaIds = new HashSet<int>(response.Areas.Select(a => a.Id));

            // Areas that do not exist in the response should no longer be associated with this site
            foreach (var area in areas.Values)
            {
                if (!areaIds.Contains(area.Id))
                {
                    area.Site = null;
                    area.SiteId = null;
                }
            }

            foreach (var updated in response.Areas)
            {
                var isNew = false;

                // A miss here can still be an existing row, such as one unlinked from its site
                // earlier or stored under another site. The site-filtered query above does not
                // return those rows, so Find is tried before creating a new one.
                areas.TryGetValue(updated.Id, out Area a);

                if (a == null)
                {
                    a = context.Areas.Find(updated.Id);
                }

                if (a == null)
                {
                    a = new Area();
                    isNew = true;
                }

                // UpdateArea sets Id itself, so a new entity carries the server's id before it is
                // added.
                UpdateArea(context, response.SiteDetail.Id, a, updated);

                // Only new entities are added; found ones are already tracked, so their property
                // changes are picked up on save.
                if (isNew)
                {
                    context.Areas.Add(a);
                }
            }
        }

        private void UpdateArea(DaldeVik context, int siteId, Area r, SiteQuery.AreaModel m)
        {
            r.Id = m.Id;
            r.Name = m.Name;
            // Points the area at the site found by id or, if none is found, at a placeholder Site
            // carrying only the id.
            r.Site = context.Sites.Find(siteId) ?? new Site { Id = siteId };
            r.SiteId = siteId;
            r.DisplayOrder = m.DisplayOrder;
            r.RoomFloorPlanUrl = m.RoomFloorPlanUrl;
            r.DeskFloorPlanUrl = m.DeskFloorPlanUrl;
            r.RestrictedForUser = m.RestrictedForUser;
        }

        /// <summary>
        /// Service infos are keyed by type: the local ServiceType against the server's ServiceId
        /// cast to ServiceType. No lookup function is passed, and each match is copied by
        /// UpdateServiceInfo together with the site's id.
        /// </summary>
        private void UpdateServiceInfos(DaldeVik context, Site site, SiteQuery.ResponseModel response)
        {
            context.Entry(site).Collection(s => s.ServiceInfos).Load();

            var updates = response.ServiceInfos;

            site.ServiceInfos.MergeRelationships(
                updates
                , (r) => r.ServiceType
                , (m) => (ServiceType)m.ServiceId
                , null
                , (r, m) => UpdateServiceInfo(site.Id, r, m)
            );
        }

        /// <summary>
        /// Follows the same match-by-id pattern as UpdateAreas, reaching the site through each
        /// desk's area. The filter runs against stored rows, so an area unlinked earlier in this
        /// run but not yet saved still brings its desks into the dictionary.
        /// </summary>
        private void UpdateDesks(DaldeVik context, SiteQuery.ResponseModel response)
        {
            // Gather all the existing desks and index by id
            var desks = context.Desks
                .Where(r => r.Area.SiteId == response.SiteDetail.Id)
                .ToDictionary(r => r.Id);

            // Gather all the updated desks for easy id-only lookups
            var deskIds = new HashSet<int>(response.Desks.Select(r => r.Id));

            // Desks that do not exist in the response should no longer be associated with an area
            foreach (var desk in desks.Values)
            {
                // Desks missing from the response lose their area link instead of being deleted.
                if (!deskIds.Contains(desk.Id))
                {
                    desk.Area = null;
                    desk.AreaId = null;
                }
            }

            foreach (var updated in response.Desks)
            {
                var isNew = false;

                desks.TryGetValue(updated.Id, out Desk a);

                if (a == null)
                {
                    a = context.Desks.Find(updated.Id);
                }

                if (a == null)
                {
                    a = new Desk();
                    isNew = true;
                }

                UpdateDesk(context, a, updated);

                if (isNew)
                {
                    context.Desks.Add(a);
                }
            }
        }

        private void UpdateDesk(DaldeVik context, Desk r, SiteQuery.DeskModel m)
        {
            r.Id = m.Id;
            r.Name = m.Name;
            r.DisplayOrder = m.DisplayOrder;
            // Runs after UpdateAreas, so an area added in this run is returned by Find. Otherwise
            // a placeholder Area holding only the id is attached.
            r.Area = context.Areas.Find(m.AreaId) ?? new Area { Id = m.AreaId };
            r.AreaId = m.AreaId;
            r.HasDisabledAccess = m.HasDisabledAccess;
            r.HasPC = m.HasPC;
            r.HasNetwork = m.HasNetwork;
            r.ImageUrl = m.ImageUrl;
            r.Description = m.Description;
            r.FloorplanPosX = m.FloorplanPosX;
            r.FloorplanPosY = m.FloorplanPosY;
            r.FloorplanPosSize = m.FloorplanPosSize;
            r.RestrictedForUser = m.RestrictedForUser;
            r.EarlyCheckInMins = m.EarlyCheckInMins;
            r.AutoCurtailMins = m.AutoCurtailMins;
            r.IsPermanent = m.IsPermanent;
            r.PopupMessage = m.PopupMessage;
        }

        /// <summary>
        /// Mirrors UpdateDesks for rooms. Rooms are filtered through their area's site, and
        /// unlisted ones are unlinked from their area. Listed ones are taken from the dictionary,
        /// then found with Find, then created if still missing.
        /// </summary>
        private void UpdateRooms(DaldeVik context, SiteQuery.ResponseModel response)
        {
            // Gather all the existing rooms and index by id
            var rooms = context.Rooms
                .Where(r => r.Area.SiteId == response.SiteDetail.Id)
                .ToDictionary(r => r.Id);

            // Gather all the updated rooms for easy id-only lookups
            var roomIds = new HashSet<int>(response.Rooms.Select(r => r.Id));

            // Rooms that do not exist in the response should no longer be associated with an area
            foreach (var room in rooms.Values)
            {
                if (!roomIds.Contains(room.Id))
                {
                    room.Area = null;
                    room.AreaId = null;
                }
            }

            foreach (var updated in response.Rooms)
            {
                var isNew = false;

                rooms.TryGetValue(updated.Id, out Room a);

                if (a == null)
                {
                    a = context.Rooms.Find(updated.Id);
                }

                if (a == null)
                {
                    a = new Room();
                    isNew = true;
                }

                UpdateRoom(context, a, updated);

                if (isNew)
                {
                    context.Rooms.Add(a);
                }
            }
        }

        private void UpdateRoom(DaldeVik context, Room r, SiteQuery.RoomModel m)
        {
            r.Id = m.Id;
            r.Name = m.Name;
            r.DisplayOrder = m.DisplayOrder;
            // As with desks, the room's area is found by id, including areas added earlier in this
            // run, or replaced by a placeholder holding only the id.
            r.Area = context.Areas.Find(m.AreaId) ?? new Area { Id = m.AreaId };
            r.AreaId = m.AreaId;
            r.Capacity = m.Capacity;
            r.HasDisabledAccess = m.HasDisabledAccess;
            r.HasProjector = m.HasProjector;
            r.HasVideoConference = m.HasVideoConference;
            r.ImageUrl = m.ImageUrl;
            r.Description = m.Description;
            r.FloorplanPosX = m.FloorplanPosX;
            r.FloorplanPosY = m.FloorplanPosY;
            r.FloorplanPosSize = m.FloorplanPosSize;
            r.RestrictedForUser = m.RestrictedForUser;
            r.EarlyCheckInMins = m.EarlyCheckInMins;
            r.AutoCurtailMins = m.AutoCurtailMins;
            r.PopupMessage = m.PopupMessage;
        }

        /// <summary>
        /// Uses the same pattern as UpdateAreas for parking areas, which belong directly to the
        /// site; unlisted ones have Site and SiteId cleared.
        /// </summary>
        private void UpdateParkingAreas(DaldeVik context, SiteQuery.ResponseModel response)
        {
            // Gather all the existing areas and index by id
            var areas = context.ParkingAreas
                .Where(a => a.SiteId == response.SiteDetail.Id)
                .ToDictionary(a => a.Id);

            // Gather all the updated areas for easy id-only lookups
            var areaIds = new HashSet<int>(response.ParkingAreas.Select(a => a.Id));

            // Areas that do not exist in the response should no longer be associated with this site
            foreach (var area in areas.Values)
            {
                if (!areaIds.Contains(area.Id))
                {
                    area.Site = null;
                    area.SiteId = null;
                }
            }

            foreach (var updated in response.ParkingAreas)
            {
                var isNew = false;

                areas.TryGetValue(updated.Id, out ParkingArea a);

                if (a == null)
                {
                    a = context.ParkingAreas.Find(updated.Id);
                }

                if (a == null)
                {
                    a = new ParkingArea();
                    isNew = true;
                }

                UpdateParkingArea(context, response.SiteDetail.Id, a, updated);

                if (isNew)
                {
                    context.ParkingAreas.Add(a);
                }
            }
        }

        private void UpdateParkingArea(DaldeVik context, int siteId, ParkingArea r, SiteQuery.ParkingAreaModel m)
        {
            r.Id = m.Id;
            r.Name = m.Name;
            r.DisplayOrder = m.DisplayOrder;
            r.Site = context.Sites.Find(siteId) ?? new Site { Id = siteId };
            r.SiteId = siteId;
            r.RestrictedForUser = m.RestrictedForUser;
        }


        /// <summary>
        /// Parking spaces are matched through their parking area's site. Ones missing from the
        /// response are unlinked from their parking area, not deleted.
        /// </summary>
        private void UpdateParkingSpaces(DaldeVik context, SiteQuery.ResponseModel response)
        {
            // Gather all the existing parking spaces and index by id
            var spaces = context.ParkingSpaces
                .Where(s => s.ParkingArea.SiteId == response.SiteDetail.Id)
                .ToDictionary(s => s.Id);

            // Gather all the updated parking spaces for easy id-only lookups
            var spaceIds = new HashSet<int>(response.ParkingSpaces.Select(s => s.Id));

            // Spaces that do not exist in the response should no longer be associated with a parking area
            foreach (var space in spaces.Values)
            {
                if (!spaceIds.Contains(space.Id))
                {
                    space.ParkingArea = null;
                    space.ParkingAreaId = null;
                }
            }

            foreach (var updated in response.ParkingSpaces)
            {
                var isNew = false;

                spaces.TryGetValue(updated.Id, out ParkingSpace a);

                if (a == null)
                {
                    a = context.ParkingSpaces.Find(updated.Id);
                }

                if (a == null)
                {
                    a = new ParkingSpace();
                    isNew = true;
                }

                UpdateParkingSpace(context, a, updated);

                if (isNew)
                {
                    context.ParkingSpaces.Add(a);
                }
            }
        }

        private void UpdateParkingSpace(DaldeVik context, ParkingSpace r, SiteQuery.ParkingSpaceModel m)
        {
            r.Id = m.Id;
            r.Name = m.Name;
            r.HasDisabledAccess = m.HasDisabledAccess;
            r.HasElectricCharging = m.HasElectricCharging;
            r.DisplayOrder = m.DisplayOrder;
            // Runs after UpdateParkingAreas, so parking areas added in this run are found here
            // instead of being replaced by a placeholder.
            r.ParkingArea = context.ParkingAreas.Find(m.ParkingAreaId) ?? new ParkingArea { Id = m.ParkingAreaId };
            r.ParkingAreaId = m.ParkingAreaId;
            r.RestrictedForUser = m.RestrictedForUser;
            r.EarlyCheckInMins = m.EarlyCheckInMins;
            r.PopupMessage = m.PopupMessage;
        }


        /// <summary>
        /// Unlike areas, desks, rooms and parking, room resources missing from the response are
        /// removed from the context, so they are deleted on save. Here areaIds holds the server's
        /// room resource ids.
        /// </summary>
        private void UpdateRoomResources(DaldeVik context, SiteQuery.ResponseModel response)
        {
            // Gather all the existing room resources and index by id
            IDictionary<int, RoomResource> resources = context.RoomResources
                .Where(r => r.Room.Area.SiteId == response.SiteDetail.Id)
                .ToDictionary(d => d.Id);

            // Gather all the updated resources for easy id-only lookups
            var areaIds = new HashSet<int>(response.RoomResources.Select(r => r.Id));

            // Resource that do not exist in the response should be remove from the data set
            foreach (var resource in resources.Values)
            {
                if (!areaIds.Contains(resource.Id))
                {
                    context.RoomResources.Remove(resource);
                }
            }

            foreach (var updated in response.RoomResources)
            {
                var isNew = false;

                resources.TryGetValue(updated.Id, out RoomResource r);

                if (r == null)
                {
                    r = context.RoomResources.Find(updated.Id);
                }

                if (r == null)
                {
                    r = new RoomResource();
                    isNew = true;
                }

                UpdateRoomResource(context, r, updated);

                if (isNew)
                {
                    context.RoomResources.Add(r);
                }
            }
        }

        /// <summary>
        /// EntityId in the resource model is read as the room id, and both the foreign key and the
        /// navigation are set from it. Resource type and room each fall back to a placeholder
        /// holding only the id when Find returns nothing.
        /// </summary>
        private void UpdateRoomResource(DaldeVik context, RoomResource r, SiteQuery.Resource m)
        {
            r.Id = m.Id;
            r.ResourceType = context.ResourceTypes.Find(m.ResourceTypeId) ?? new ResourceType { Id = m.ResourceTypeId };
            r.ResourceTypeId = m.ResourceTypeId;
            r.RoomId = m.EntityId;
            // Runs after UpdateRooms, so a room added in this run is returned by Find.
            r.Room = context.Rooms.Find(m.EntityId) ?? new Room { Id = m.EntityId };
            r.Detail = m.Detail;
        }

        /// <summary>
        /// Same as UpdateRoomResources but for desk resources: unlisted ones are removed, and
        /// areaIds holds desk resource ids.
        /// </summary>
        private void UpdateDeskResources(DaldeVik context, SiteQuery.ResponseModel response)
        {
            // Gather all the existing desk resources and index by id
            IDictionary<int, DeskResource> resources = context.DeskResources
                .Where(r => r.Desk.Area.SiteId == response.SiteDetail.Id)
                .ToDictionary(d => d.Id);

            // Gather all the updated resources for easy id-only lookups
            var areaIds = new HashSet<int>(response.DeskResources.Select(r => r.Id));

            // Resource that do not exist in the response should be remove from the data set
            foreach (var resource in resources.Values)
            {
                if (!areaIds.Contains(resource.Id))
                {
                    context.DeskResources.Remove(resource);
                }
            }

            foreach (var updated in response.DeskResources)
            {
                var isNew = false;

                resources.TryGetValue(updated.Id, out DeskResource r);

                if (r == null)
                {
                    r = context.DeskResources.Find(updated.Id);
                }

                if (r == null)
                {
                    r = new DeskResource();
                    isNew = true;
                }

                UpdateDeskResource(context, r, updated);

                if (isNew)
                {
                    context.DeskResources.Add(r);
                }
            }
        }

        /// <summary>
        /// EntityId is read as the desk id, and this phase runs after UpdateDesks so new desks are
        /// found. Resource type and desk each fall back to a placeholder holding only the id.
        /// </summary>
        private void UpdateDeskResource(DaldeVik context, DeskResource r, SiteQuery.Resource m)
        {
            r.Id = m.Id;
            r.ResourceType = context.ResourceTypes.Find(m.ResourceTypeId) ?? new ResourceType { Id = m.ResourceTypeId };
            r.ResourceTypeId = m.ResourceTypeId;
            r.DeskId = m.EntityId;
            r.Desk = context.Desks.Find(m.EntityId) ?? new Desk { Id = m.EntityId };
            r.Detail = m.Detail;
        }

        /// <summary>
        /// Copies the server's site detail onto the local one. Time zone and currency are resolved
        /// by id, falling back to placeholders that carry only the id.
        /// </summary>
        private void UpdateSiteDetail(DaldeVik context, SiteDetail detail, SiteQuery.ResponseModel response)
        {
            var serverDetail = response.SiteDetail;
            detail.TimeZone = context.TimeZones.Find(serverDetail.TimeZoneId);
            if (detail.TimeZone == null)
            {
                detail.TimeZone = new Sql.TimeZone() { Id = serverDetail.TimeZoneId };
            }
            detail.Currency = context.Currencies.Find(serverDetail.CurrencyId);
            if (detail.Currency == null)
            {
                detail.Currency = new Currency() { Id = serverDetail.CurrencyId };
            }
            detail.TeamsUserIsPartOf = serverDetail.TeamsUserIsPartOf;
            // The value stored here is sent as query.LastUpdateTime, alongside the ETag, on the
            // next sync of this site.
            detail.LastUpdateTime = serverDetail.LastUpdateTime;

            detail.SettingRoomAttendeesDefaultToOne = serverDetail.Setting_RoomAttendeesDefaultToOne;
            detail.SettingProjectCodeDisplay = serverDetail.Setting_ProjectCodeDisplay;
            detail.SettingProjectCodeMandatory = serverDetail.Setting_ProjectCodeMandatory;
            detail.SettingCostCodeDisplayRooms = serverDetail.Setting_CostCodeDisplayRooms;
            detail.SettingCostCodeMandatoryRooms = serverDetail.Setting_CostCodeMandatoryRooms;
            detail.SettingCostCodeDisplayDesks = serverDetail.Setting_CostCodeDisplayDesks;
            detail.SettingCostCodeMandatoryDesks = serverDetail.Setting_CostCodeMandatoryDesks;
            detail.SettingCostCodeDisplayParking = serverDetail.Setting_CostCodeDisplayParking;
            detail.SettingCostCodeMandatoryParking = serverDetail.Setting_CostCodeMandatoryParking;
            detail.SettingCostCodeText = serverDetail.Setting_CostCodeText;
            detail.SettingDivisionDisplayRooms = serverDetail.Setting_DivisionDisplayRooms;
            detail.SettingDivisionMandatoryRooms = serverDetail.Setting_DivisionMandatoryRooms;
            detail.SettingDivisionDisplayDesks = serverDetail.Setting_DivisionDisplayDesks;
            detail.SettingDivisionMandatoryDesks = serverDetail.Setting_DivisionMandatoryDesks;
            detail.SettingDivisionDisplayParking = serverDetail.Setting_DivisionDisplayParking;
            detail.SettingDivisionMandatoryParking = serverDetail.Setting_DivisionMandatoryParking;
            detail.SettingBookingTypeDisplay = serverDetail.Setting_BookingTypeDisplay;
            detail.SettingBookingTypeMandatory = serverDetail.Setting_BookingTypeMandatory;
            detail.SettingMeetingTitleMandatory = serverDetail.Setting_MeetingTitleMandatory;
            detail.SettingManualColorBands = serverDetail.Setting_ManualColorBands;
            detail.SettingVehicleRegMandatory = serverDetail.Setting_VehicleRegMandatory;
            detail.SettingShowDisabledRooms = serverDetail.Setting_ShowDisabledRooms;
            detail.SettingShowDisabledDesks = serverDetail.Setting_ShowDisabledDesks;
            detail.SettingShowDisabledParkingSpaces = serverDetail.Setting_ShowDisabledParkingSpaces;
            detail.SettingShowElectricCharging = serverDetail.Setting_ShowElectricCharging;
            detail.SettingHidePrivate = serverDetail.Setting_HidePrivate;
            detail.SettingShowQrCode = serverDetail.Setting_ShowQrCode;
            detail.Setting_DeskAssignmentEnabled = serverDetail.Setting_DeskAssignmentEnabled;
            detail.Setting_RoomSuggestedBookingLength = serverDetail.Setting_RoomSuggestedBookingLength;
            detail.Setting_DeskSuggestedBookingLength = serverDetail.Setting_DeskSuggestedBookingLength;
            detail.Setting_DeskRestrictToHalfDays = serverDetail.Setting_DesksRestrictToHalfDays;
            detail.Setting_DeskRestrictToFullDays = serverDetail.Setting_DesksRestrictToFullDays;
            detail.Setting_MobileQRCheckInOnly = serverDetail.Setting_MobileQRCheckInOnly;
            detail.Setting_AutoCreateTeamsMeetings = serverDetail.Setting_AutoCreateTeamsMeetings;
            detail.Setting_CreateTeamsMeetings = serverDetail.Setting_CreateTeamsMeetings;
            detail.Setting_AssignedPinColourScheme = serverDetail.Setting_AssignedPinColourScheme;
            
            // If reading the server value throws, the local setting defaults to true rather than
            // failing the whole sync.
            try 
            {
                detail.Setting_ServiceNowEnabled = serverDetail.Setting_ServiceNowEnabled;
            }
            catch (Exception)
            {
                detail.Setting_ServiceNowEnabled = true;
            }
        }

        /// <summary>
        /// Maps one server service model onto the local row. End times are normalised by
        /// FixServiceEndTime, and zero or unparsable notice values become nulls.
        /// </summary>
        private void UpdateServiceInfo(int siteId, ServiceInfo r, SiteQuery.ServiceInfoModel m)
        {
            // Fix up values that are illogical enough for us to work around but that we shouldn't really need to know about.
            //  For instance:
            //    - If the end times are midnight, then we can simply treat that as 00:00 security, and not 23:59.

            r.SiteId = siteId;
            // The cast is not range-checked; the same cast value is the merge key in
            // UpdateServiceInfos.
            r.ServiceType = (ServiceType)m.ServiceId;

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

            // MinNoticeTime arrives as an hhmm integer: 930 is padded to "0930" and parsed as
            // 09:30. A zero time or zero days clears both fields. So does any value that is not a
            // valid time, such as 2460 (minute 60) or 12345 (five digits).
            if (m.MinNoticeTime != 0 && m.MinNoticeDays != 0
                && TimeSpan.TryParseExact(m.MinNoticeTime.ToString("D4", CultureInfo.InvariantCulture), "hhmm", CultureInfo.InvariantCulture, out var noticeTime))
            {
                r.MinNoticeTime = noticeTime;
                r.MinNoticeDays = m.MinNoticeDays;
            }
            else
            {
                r.MinNoticeTime = null;
                r.MinNoticeDays = null;
            }

            // Max notice is kept only when both the period type and the value are nonzero; the
            // type id is cast to PeriodType unchecked.
            if (m.MaxNoticePeriodTypeId != 0 && m.MaxNoticeValue != 0)
            {
                r.MaxNoticePeriod = (PeriodType)m.MaxNoticePeriodTypeId;
                r.MaxNoticeValue = m.MaxNoticeValue;
            }
            else
            {
                r.MaxNoticePeriod = null;
                r.MaxNoticeValue = null;
            }

            // Any value other than true clears the custom month, week and day counts, so old
            // counts don't linger once the custom period is switched off.
            if (m.UseCustomMaxNoticePeriod == true)
            {
                r.UseCustomMaxNoticePeriod = true;
                r.CustomMaxNoticePeriodMonths = m.CustomMaxNoticePeriodMonths;
                r.CustomMaxNoticePeriodWeeks = m.CustomMaxNoticePeriodWeeks;
                r.CustomMaxNoticePeriodDays = m.CustomMaxNoticePeriodDays;
            }
            else
            {
                r.UseCustomMaxNoticePeriod = false;
                r.CustomMaxNoticePeriodMonths = null;
                r.CustomMaxNoticePeriodWeeks = null;
                r.CustomMaxNoticePeriodDays = null;
            }
        }

        /// <summary>
        /// Loads the site's day allocations before merging, with ID as the key on both sides and
        /// Find as the lookup. The copy step takes SiteID from the server model rather than from
        /// site.
        /// </summary>
        private void UpdateDayAllocations(DaldeVik context, Site site, SiteQuery.ResponseModel response)
        {
            context.Entry(site).Collection(s => s.DayAllocations).Load();
            var updates = response.DayAllocations;

            site.DayAllocations.MergeRelationships(
                updates
                , (r) => r.ID
                , (m) => m.ID
                , (k) => context.DayAllocations.Find(k)
                , (r, m) =>
                {
                    r.ID = m.ID;
                    r.SiteID = m.SiteID;
                    r.ServiceID = m.ServiceID;
                    r.EntityID = m.EntityID;
                    r.AllocationTypeID = m.AllocationTypeID;
                    r.AllocationID = m.AllocationID;
                    r.Monday = m.Monday;
                    r.Tuesday = m.Tuesday;
                    r.Wednesday = m.Wednesday;
                    r.Thursday = m.Thursday;
                    r.Friday = m.Friday;
                    r.Saturday = m.Saturday;
                    r.Sunday = m.Sunday;
                }
            );
        }

        /// <summary>
        /// Maps any span whose hour is 23 and minute is 59 to zero, whatever its seconds: 23:59:00
        /// and 23:59:45 both become 00:00, while 23:58 passes through unchanged. Hours ignores
        /// whole days, so 1.23:59 also becomes zero.
        /// </summary>
        private TimeSpan FixServiceEndTime(TimeSpan timeSpan)
        {
            if (timeSpan.Hours == 23 && timeSpan.Minutes == 59)
            {
                return TimeSpan.Zero;
            }
            else
            {
                return timeSpan;
            }
        }
    }
}
