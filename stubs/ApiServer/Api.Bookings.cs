// Part of the booking service stand-in (see Program.cs): bookings, availability and desk assignments.
using System;
using System.Globalization;
using System.Linq;

namespace ApiServer
{
	public partial class Api
	{
		private record BookingRequest(int? BookingId, int SiteId, DateTime FromUtc, DateTime ToUtc, int? BookingTypeId, int? DivisionId,
			string CostCode, string ProjectCode, string Notes, bool IsPrivate, string Source,
			RoomPart RoomBooking, DeskPart DeskBooking, ParkingPart ParkingBooking);

		private record RoomPart(int RoomId, string Title, int Attendees, int? ColorId);

		private record DeskPart(int DeskId, string DisplayName, int? ColorId);

		private record ParkingPart(int ParkingSpaceId, string VehicleReg, string VehicleMake, string VehicleModel);

		private record BookingIdRequest(int BookingId);

		private record AssignmentRequest(AssignmentPart Assignment);

		private record AssignmentPart(int? Id, int EntityId, int EntityTypeId, DateTime From_DateOnly, DateTime? To_DateOnly, ExceptionPart[] Exceptions);

		private record ExceptionPart(int? Id, DateTime From_DateOnly, DateTime To_DateOnly);

		private record EnabledRequest(string Entity, int EntityID);

		private record ServiceDeskRequest(int UserID, string Category, string SubCategory, int SiteID, string Telephone, string Description,
			int EntityTypeID, int EntityID, string EntityName);

		/// <summary>The signed-in user's bookings that end today or later, and the user's assignments.</summary>
		private object Bookings(Call call)
		{
			var userId = call.User.Id;
			var mine = _store.Bookings.Where(b => b.CreatedByUserId == userId && b.ToUtc > DateTime.UtcNow.Date).OrderBy(b => b.FromUtc).ToList();
			return new
			{
				RoomBookings = mine.Where(b => b.ServiceType == Kind.Room),
				DeskBookings = mine.Where(b => b.ServiceType == Kind.Desk),
				ParkingSpaceBookings = mine.Where(b => b.ServiceType == Kind.ParkingSpace),
				EntityAssignments = _store.EntityAssignments.Where(a => a.UserId == userId).Select(a => new
				{
					EntityAssignmentId = a.Id,
					a.EntityId,
					a.EntityTypeId,
					a.UserId,
					SiteId = _store.SiteOf(_store.Entity(Kind.ServiceOf(a.EntityTypeId), a.EntityId)),
					a.From_DateOnly,
					a.To_DateOnly,
				}),
			};
		}

		/// <summary>
		/// Creates a booking (no BookingId) or moves one of the user's own. Refused, with the reason
		/// in ErrorSummary, when the entity is not at the site, disabled, restricted or unavailable,
		/// when the times are wrong, or when another booking holds any part of the slot.
		/// </summary>
		private object SaveBooking(Call call)
		{
			var request = call.Read<BookingRequest>();
			var (serviceType, entityId) = request.RoomBooking != null ? (Kind.Room, request.RoomBooking.RoomId)
				: request.DeskBooking != null ? (Kind.Desk, request.DeskBooking.DeskId)
				: request.ParkingBooking != null ? (Kind.ParkingSpace, request.ParkingBooking.ParkingSpaceId)
				: (0, 0);
			var entity = _store.Entity(serviceType, entityId);
			var fromUtc = Utc(request.FromUtc);
			var toUtc = Utc(request.ToUtc);
			var booking = request.BookingId == null
				? new Booking { CreatedByUserId = call.User.Id }
				: _store.Bookings.FirstOrDefault(b => b.Id == request.BookingId && b.CreatedByUserId == call.User.Id);
			var clash = _store.Bookings.FirstOrDefault(b => b != booking && b.ServiceType == serviceType && b.EntityId == entityId && b.Overlaps(fromUtc, toUtc));

			var error = booking == null ? "The booking was not found."
				: entity == null || _store.SiteOf(entity) != request.SiteId ? "There is no such room, desk or parking space at this site."
				: !entity.Enabled ? entity.Name + " is disabled."
				: Restricted(entity, call.User) ? "You may not book " + entity.Name + "."
				: toUtc <= fromUtc ? "The booking must end after it starts."
				: toUtc <= DateTime.UtcNow ? "The booking is in the past."
				: _store.Unavailability.Any(u => Kind.ServiceOf(u.EntityTypeId) == serviceType && u.EntityId == entityId && u.From_DateOnly.Date <= toUtc.Date && u.To_DateOnly.Date >= fromUtc.Date)
					? entity.Name + " is unavailable then."
				: clash != null ? string.Format(CultureInfo.InvariantCulture, "{0} is already booked from {1:yyyy-MM-dd HH:mm} to {2:HH:mm} UTC.", entity.Name, clash.FromUtc, clash.ToUtc)
				: null;
			if (error != null)
				return new { Success = false, ErrorSummary = error };

			if (booking.Id == 0)
			{
				booking.Id = _store.NextId();
				_store.Bookings.Add(booking);
			}
			booking.ServiceType = serviceType;
			booking.EntityId = entityId;
			booking.SiteId = request.SiteId;
			booking.FromUtc = fromUtc;
			booking.ToUtc = toUtc;
			booking.BookingTypeId = request.BookingTypeId;
			booking.DivisionId = request.DivisionId;
			booking.CostCode = request.CostCode;
			booking.ProjectCode = request.ProjectCode;
			booking.Notes = request.Notes;
			booking.IsPrivate = request.IsPrivate;
			booking.Source = request.Source;
			booking.Title = request.RoomBooking?.Title;
			booking.Attendees = request.RoomBooking?.Attendees ?? 0;
			booking.ColorId = request.RoomBooking?.ColorId ?? request.DeskBooking?.ColorId;
			booking.DisplayName = request.DeskBooking?.DisplayName;
			booking.VehicleReg = request.ParkingBooking?.VehicleReg;
			booking.VehicleMake = request.ParkingBooking?.VehicleMake;
			booking.VehicleModel = request.ParkingBooking?.VehicleModel;
			return new { BookingId = booking.Id, Success = true };
		}

		private Booking MyBooking(Call call)
		{
			var id = call.Read<BookingIdRequest>().BookingId;
			return _store.Bookings.FirstOrDefault(b => b.Id == id && b.CreatedByUserId == call.User.Id);
		}

		/// <summary>A booking not yet begun is removed; one under way is cut short at once.</summary>
		private object CancelBooking(Call call)
		{
			var booking = MyBooking(call);
			var now = DateTime.UtcNow;
			if (booking == null)
				return new { Success = false, ErrorSummary = "The booking was not found." };
			if (booking.ToUtc <= now)
				return new { Success = false, ErrorSummary = "The booking has already ended." };

			if (booking.FromUtc < now)
				booking.ToUtc = now;
			else
				_store.Bookings.Remove(booking);
			return new { Success = true };
		}

		/// <summary>Check-in opens the entity's early check-in minutes (else 15) before the start.</summary>
		private object CheckIn(Booking booking, Bookable entity)
		{
			var now = DateTime.UtcNow;
			entity ??= booking == null ? null : _store.Entity(booking.ServiceType, booking.EntityId);
			if (booking == null)
				return Error(1, "The booking was not found.");
			if (booking.CheckedIn)
				return Error(2, "The booking is already checked in.");
			if (now >= booking.ToUtc)
				return Error(4, "The booking has ended.");
			if (now < booking.FromUtc.AddMinutes(-(entity?.EarlyCheckInMins ?? 15)))
				return Error(3, "It is too early to check in.");

			booking.CheckedIn = true;
			return Error();
		}

		/// <summary>Check-out ends the booking now; an automatic one also releases a booking nobody checked in to.</summary>
		private object CheckOut(Booking booking, bool isAutoCheckOut)
		{
			var now = DateTime.UtcNow;
			if (booking == null)
				return Error(1, "The booking was not found.");
			if (booking.CheckedOut)
				return Error(6, "The booking is already checked out.");
			if (!booking.CheckedIn && !isAutoCheckOut)
				return Error(5, "The booking is not checked in.");

			booking.CheckedOut = true;
			if (booking.ToUtc > now)
				booking.ToUtc = now;
			return Error();
		}

		/// <summary>Bookings of one service at a site (optionally one area) during the day from startdateutc.</summary>
		private object Availability(Call call)
		{
			var siteId = call.Int("siteid");
			var serviceType = call.Int("serviceid");
			var areaId = call.IntOrNull("areaid");
			var startUtc = DateTime.Parse(call.Query("startdateutc"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);

			return new
			{
				SiteId = siteId,
				ServiceType = serviceType,
				StartDateUtc = startUtc,
				Bookings = _store.Bookings
					.Where(b => b.SiteId == siteId && b.ServiceType == serviceType && b.Overlaps(startUtc, startUtc.AddDays(1)))
					.Where(b => areaId == null || _store.Entity(b.ServiceType, b.EntityId).AreaId == areaId)
					.Select(b => new { b.Id, b.FromUtc, b.ToUtc, b.EntityId, b.IsPrivate, b.CreatedByUserId }),
			};
		}

		/// <summary>The assignments of one entity, with the assigned users' names and all their exceptions.</summary>
		private object Assignments(Call call)
		{
			var entityTypeId = call.Int("entityTypeId");
			var entityId = call.Int("entityId");
			var assignments = _store.EntityAssignments.Where(a => a.EntityTypeId == entityTypeId && a.EntityId == entityId).ToList();
			return new
			{
				Assignments = assignments.Select(a => new
				{
					a.Id,
					a.EntityId,
					a.EntityTypeId,
					a.UserId,
					UserFirstName = _store.Users.FirstOrDefault(u => u.Id == a.UserId)?.FirstName,
					UserSurname = _store.Users.FirstOrDefault(u => u.Id == a.UserId)?.LastName,
					a.From_DateOnly,
					a.To_DateOnly,
				}),
				Exceptions = assignments.SelectMany(a => a.Exceptions),
			};
		}

		/// <summary>
		/// Assigns an entity to the signed-in user (no Id) or changes one of the user's assignments;
		/// its exceptions are replaced by those sent. Refused when another assignment overlaps.
		/// </summary>
		private object SaveAssignment(Call call)
		{
			var model = call.Read<AssignmentRequest>().Assignment;
			var fromDate = model.From_DateOnly.Date;
			var toDate = model.To_DateOnly?.Date;
			var assignment = model.Id == null
				? new EntityAssignment { UserId = call.User.Id }
				: _store.EntityAssignments.FirstOrDefault(a => a.Id == model.Id && a.UserId == call.User.Id);

			if (_store.Entity(Kind.ServiceOf(model.EntityTypeId), model.EntityId) == null)
				return Error(3, "There is no such desk or room.");
			if (assignment == null)
				return Error(1, "The assignment was not found.");
			if (toDate < fromDate)
				return Error(4, "The assignment must end after it starts.");
			if (_store.EntityAssignments.Any(a => a != assignment && a.EntityTypeId == model.EntityTypeId && a.EntityId == model.EntityId
				&& a.From_DateOnly <= (toDate ?? DateTime.MaxValue) && (a.To_DateOnly ?? DateTime.MaxValue) >= fromDate))
				return Error(5, "It is already assigned to someone else then.");

			if (assignment.Id == 0)
			{
				assignment.Id = _store.NextId();
				_store.EntityAssignments.Add(assignment);
			}
			assignment.EntityId = model.EntityId;
			assignment.EntityTypeId = model.EntityTypeId;
			assignment.From_DateOnly = fromDate;
			assignment.To_DateOnly = toDate;
			assignment.Exceptions = (model.Exceptions ?? Array.Empty<ExceptionPart>())
				.Select(e => new AssignmentException(e.Id ?? _store.NextId(), assignment.Id, e.From_DateOnly.Date, e.To_DateOnly.Date))
				.ToList();
			return Error();
		}

		/// <summary>Who has the entity on bookingDate: whoever booked it, else whoever it is assigned to.</summary>
		private object BookedFor(Call call)
		{
			var day = ParseDate(call.Query("bookingDate"));
			var entityTypeId = call.Int("entityTypeId");
			var entityId = call.Int("entityId");
			var booking = _store.Bookings.FirstOrDefault(b => b.ServiceType == Kind.ServiceOf(entityTypeId) && b.EntityId == entityId && b.Overlaps(day, day.AddDays(1)));
			var assignment = _store.EntityAssignments.FirstOrDefault(a => a.EntityTypeId == entityTypeId && a.EntityId == entityId
				&& a.From_DateOnly <= day && (a.To_DateOnly ?? DateTime.MaxValue) >= day
				&& !a.Exceptions.Any(e => e.From_DateOnly <= day && e.To_DateOnly >= day));

			return new { BookedFor = _store.NameOf(booking?.CreatedByUserId ?? assignment?.UserId ?? 0) };
		}

		/// <summary>Entity is the app link's segment ("room" or "desk").</summary>
		private object EntityEnabled(Call call)
		{
			var request = call.Read<EnabledRequest>();
			var serviceType = string.Equals(request.Entity, "room", StringComparison.OrdinalIgnoreCase) ? Kind.Room : Kind.Desk;
			return new { Enabled = _store.Entity(serviceType, request.EntityID)?.Enabled == true };
		}

		/// <summary>A service-desk request is kept under a number of its own.</summary>
		private object ServiceRequest(Call call)
		{
			var request = call.Read<ServiceDeskRequest>();
			if (string.IsNullOrWhiteSpace(request.Description))
				return new { Success = false, Message = "Please describe the problem." };

			var number = "SR" + _store.NextId().ToString(CultureInfo.InvariantCulture);
			_store.Reports.Add(new { number, request });
			return new { Success = true, Message = "Request " + number + " was raised." };
		}

		/// <summary>A user, or the area that holds an entity, may be kept to a list of users.</summary>
		private bool Restricted(Place place, User user) =>
			place.AllowedUserIds != null && !place.AllowedUserIds.Contains(user.Id)
			|| place is Bookable entity && _store.AreaOf(entity) is Area area && Restricted(area, user);

		/// <summary>The app sends dates as "dd MMM yyyy" in its own culture.</summary>
		private static DateTime ParseDate(string text) =>
			DateTime.TryParseExact(text, "dd MMM yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out var date)
				? date
				: DateTime.ParseExact(text, "dd MMM yyyy", CultureInfo.InvariantCulture);
	}
}
