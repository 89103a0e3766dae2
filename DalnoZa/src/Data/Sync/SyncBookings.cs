/*
 * Runs one blocking pass of the bookings sync against a fresh database context. It sends the
 * stored "bookings" ETag and returns false on 304 Not Modified. It throws on any other status that
 * is not OK. Otherwise it merges room, desk and parking bookings in that order, stores the new
 * ETag, and commits everything with a single SaveChanges call. Cancellation is checked between
 * stages; a cancel or an exception before SaveChanges discards the whole pass, because the context
 * is disposed with nothing saved.
 */
using System;
using System.Net;
using System.Threading;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;
using Xamarin.Essentials;

namespace DalnoZa.Data.Sync
{
    /// <summary>
    /// Pulls the signed-in user's room, desk and parking bookings. The users and visitors they name
    /// are added as bare rows for SyncUsers and SyncVisitors to fill in, a room, desk or space not
    /// stored yet as a bare row, and each booking's site is marked so its details sync next.
    /// </summary>
    public class SyncBookings
    {
        public bool Execute(CancellationToken cancellationToken = default)
        {
            // The HTTP call below blocks with GetAwaiter().GetResult(), so running here would
            // freeze the UI thread; it is refused outright.
            if (MainThread.IsMainThread)
                throw new Exception("Running sync on main thread is not allowed");

            cancellationToken.ThrowIfCancellationRequested();

            // Every change below, including the bare rows and SyncDetails flags, stays in this
            // context until SaveChanges; disposing the context without reaching that call drops
            // them all.
            using (var context = new DaldeVik())
            {
                var query = ServiceLocator.Current.Resolve<BookingsQuery>();
                // Null when no "bookings" ETag row has been stored yet.
                query.ETagIn = context.ETags.Find("bookings")?.Value;
                query.Execute().GetAwaiter().GetResult();
                if (query.ResponseStatusCode == HttpStatusCode.NotModified)
                    return false;
                // Any status other than 200 or 304, for example 401 or 500, aborts the pass before
                // anything is merged.
                if (query.ResponseStatusCode != HttpStatusCode.OK)
                    throw new SyncFailedException();
                var model = query.Response;

                // A cancel here throws OperationCanceledException. SaveChanges has not run yet, so
                // nothing from this pass is stored.
                cancellationToken.ThrowIfCancellationRequested();

                // The key selectors pair local and response bookings by Id; the lambda fills a row
                // from its response model.
                context.Set<RoomBooking>().Merge(model.RoomBookings, r => r.Id, m => m.Id, (r, m) =>
                {
                    UpdateBooking(context, r, m, ServiceType.Room);
                    r.RoomId = m.RoomId;
                    r.Room = FindOrAdd(context.Rooms, m.RoomId, () => new Room { Id = m.RoomId });
                    // A ColorId with no stored Color row becomes null rather than a dangling
                    // reference.
                    r.ColorId = context.Colors.Find(m.ColorId)?.Id;
                    r.Title = m.Title;
                    r.Attendees = m.Attendees;
                });

                cancellationToken.ThrowIfCancellationRequested();

                context.Set<DeskBooking>().Merge(model.DeskBookings, r => r.Id, m => m.Id, (r, m) =>
                {
                    UpdateBooking(context, r, m, ServiceType.Desk);
                    r.DeskId = m.DeskId;
                    r.Desk = FindOrAdd(context.Desks, m.DeskId, () => new Desk { Id = m.DeskId });
                    r.ColorId = context.Colors.Find(m.ColorId)?.Id;
                    r.DisplayName = m.DisplayName;
                });

                cancellationToken.ThrowIfCancellationRequested();

                context.Set<ParkingSpaceBooking>().Merge(model.ParkingSpaceBookings, r => r.Id, m => m.Id, (r, m) =>
                {
                    UpdateBooking(context, r, m, ServiceType.ParkingSpace);
                    r.ParkingSpaceId = m.ParkingSpaceId;
                    r.ParkingSpace = FindOrAdd(context.ParkingSpaces, m.ParkingSpaceId, () => new ParkingSpace { Id = m.ParkingSpaceId });
                    r.VehicleMake = m.VehicleMake;
                    r.VehicleModel = m.VehicleModel;
                    r.VehicleReg = m.VehicleReg;
                });

                cancellationToken.ThrowIfCancellationRequested();

                // The row is keyed "bookings", so the next run sends this ETag back as ETagIn.
                context.ETags.AddOrUpdate(query, q => "bookings", (r, m) =>
                {
                    r.Entity = "bookings";
                    r.Value = m.ETagOut;
                });

                // One commit for bookings, bare rooms, desks, spaces, users and visitors, site
                // flags and the ETag, so they are stored together or not at all.
                context.SaveChanges();
            }

            // True means new data arrived and was saved.
            return true;
        }

        /// <summary>
        /// A booking type, colour or division the portal sync has not stored is left out.
        /// </summary>
        private void UpdateBooking(DaldeVik context, Booking r, BookingsQuery.BaseBookingModel m, ServiceType serviceType)
        {
            r.Id = m.Id;
            r.ServiceType = serviceType;
            r.FromUtc = m.FromUtc;
            r.ToUtc = m.ToUtc;
            r.FromSite = m.FromSite;
            r.ToSite = m.ToSite;
            // Find returns null for an id with no stored row, so such an id is stored as null.
            r.BookingTypeId = context.BookingTypes.Find(m.BookingTypeId)?.Id;
            r.CostCode = m.CostCode;
            r.ProjectCode = m.ProjectCode;
            r.DivisionId = context.Divisions.Find(m.DivisionId)?.Id;
            r.Notes = m.Notes;
            r.IsPrivate = m.IsPrivate;
            r.RepeatParentId = m.RepeatParentId;
            r.CheckedIn = m.CheckedIn;
            r.CheckedOut = m.CheckedOut;
            r.TeamsJoinURL = m.TeamsJoinURL;

            r.CreatedByUserId = m.CreatedByUserId;
            // The creator's id is not nullable, so a creator row always exists after this line,
            // bare if new.
            r.CreatedByUser = FindOrAdd(context.Users, m.CreatedByUserId, () => new User { Id = m.CreatedByUserId });
            r.BookedOnBehalfOfUserId = m.BookedOnBehalfOfUserId;
            // The on-behalf user and visitor are resolved only when the response gives an id;
            // otherwise the navigation is cleared.
            r.BookedOnBehalfOfUser = m.BookedOnBehalfOfUserId == null ? null
                : FindOrAdd(context.Users, m.BookedOnBehalfOfUserId.Value, () => new User { Id = m.BookedOnBehalfOfUserId.Value });
            r.BookedOnBehalfOfVisitorId = m.BookedOnBehalfOfVisitorId;
            r.BookedOnBehalfOfVisitor = m.BookedOnBehalfOfVisitorId == null ? null
                : FindOrAdd(context.Visitors, m.BookedOnBehalfOfVisitorId.Value, () => new Visitor { Id = m.BookedOnBehalfOfVisitorId.Value });

            // A booking whose site is not stored flags nothing; its site is not created here.
            var site = context.Sites.Find(m.SiteId);
            if (site != null)
                site.SyncDetails = true;
        }

        /// <summary>
        /// A bare row is added at once, so a later booking naming the same id finds it.
        /// </summary>
        private static T FindOrAdd<T>(DbSet<T> set, int id, Func<T> create) where T : class
        {
            // DbSet.Find also sees rows added earlier in this context. For example, with no stored
            // user 7 and two bookings created by 7, the first call adds User { Id = 7 } and the
            // second returns that same instance, so one row is inserted.
            var row = set.Find(id);
            if (row == null)
            {
                row = create();
                set.Add(row);
            }
            return row;
        }
    }
}
