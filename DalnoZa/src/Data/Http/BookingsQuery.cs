/*
 * Fetches the current user's bookings with a GET request that takes no parameters. The response
 * groups them by kind into room, desk and parking-space arrays, plus entity assignments. The three
 * booking kinds derive from BaseBookingModel, which holds the shared time, site, privacy and
 * check-in fields. EntityAssignmentModel stands apart and links an entity to a user over a date
 * range.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
	public class BookingsQuery : AuthenticatedApiCall<BookingsQuery.ResponseModel>
	{
		protected override HttpRequestMessage CreateRequestMessage()
		{
			var uri = GetUri("dalnoza2/bookings.ashx");

			return new HttpRequestMessage(HttpMethod.Get, uri);
		}

		public class ResponseModel
		{
			public RoomBookingModel[] RoomBookings { get; set; }
			public DeskBookingModel[] DeskBookings { get; set; }
			public ParkingSpaceBookingModel[] ParkingSpaceBookings { get; set; }
			public EntityAssignmentModel[] EntityAssignments { get; set; }
		}

		public class BaseBookingModel
		{
			public int Id { get; set; }
			public DateTime FromUtc { get; set; }
			public DateTime ToUtc { get; set; }
			/// <summary>
			/// The nullable FromSite and ToSite sit alongside the required FromUtc and ToUtc
			/// fields.
			/// </summary>
			public DateTime? FromSite { get; set; }
			public DateTime? ToSite { get; set; }
			public int? BookingTypeId { get; set; }
			public string CostCode { get; set; }
			public string ProjectCode { get; set; }
			public int? DivisionId { get; set; }
			public int SiteId { get; set; }
			public string Notes { get; set; }
			public bool IsPrivate { get; set; }
			/// <summary>
			/// Nullable links to a repeat parent, to a user booked on behalf of, and to a visitor
			/// booked on behalf of.
			/// </summary>
			public int? RepeatParentId { get; set; }
			public int CreatedByUserId { get; set; }
			public int? BookedOnBehalfOfUserId { get; set; }
			public int? BookedOnBehalfOfVisitorId { get; set; }
			/// <summary>
			/// The CheckedIn and CheckedOut flags are the state that BookingCheckInCommand and
			/// BookingCheckOutCommand act on.
			/// </summary>
			public bool CheckedIn { get; set; }
			public bool CheckedOut { get; set; }
			public string TeamsJoinURL { get; set; }
		}

		public class RoomBookingModel : BaseBookingModel
		{
			public int RoomId { get; set; }
			public int? ColorId { get; set; }
			public string Title { get; set; }
			public int Attendees { get; set; }
		}

		public class DeskBookingModel : BaseBookingModel
		{
			public int DeskId { get; set; }
			public int? ColorId { get; set; }
			public string DisplayName { get; set; }
		}

		public class ParkingSpaceBookingModel : BaseBookingModel
		{
			public int ParkingSpaceId { get; set; }

			public string VehicleMake { get; set; }
			public string VehicleModel { get; set; }
			public string VehicleReg { get; set; }
		}

		/// <summary>
		/// Not a booking, so it does not derive from BaseBookingModel. It carries only ids, a site
		/// and a From date.
		/// </summary>
		public class EntityAssignmentModel
		{
			public int EntityAssignmentId { get; set; }
			public int EntityId { get; set; }
			public int EntityTypeId { get; set; }
			public int UserId { get; set; }
			public int SiteId { get; set; }
			public DateTime From_DateOnly { get; set; }

			/// <summary>
			/// Nullable to_dateonly
			/// </summary>
			public DateTime? To_DateOnly { get; set; }
		}
	}
}
