/*
 * Saves a booking with a POST request. RequestModel carries the shared booking fields plus
 * optional room, desk or parking details, and the response returns a success flag, an error
 * summary and the booking id. Request must be set before the message is created.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
	public class BookingSaveCommand : AuthenticatedApiCall<BookingSaveCommand.ResponseModel>
	{
		public RequestModel Request { get; set; }

		protected override HttpRequestMessage CreateRequestMessage()
		{
			if (Request == null)
				throw new Exception("'Request' is null");

			var uri = GetUri("dalnoza2/bookingsave.ashx");

			return new HttpRequestMessage(HttpMethod.Post, uri)
			{
				Content = Request.ToStringContent()
			};
		}

		public class RequestModel
		{
			/// <summary>
			/// Constant values for the Source property.
			/// </summary>
			public const string Source_DalnoZa = "DalnoZa";
			public const string Source_CBFloor = "CBFloor";
			/// <summary>
			/// BookingId is nullable, and the response returns a BookingId of its own.
			/// </summary>
			public int? BookingId { get; set; }
			public int SiteId { get; set; }
			public DateTime FromUtc { get; set; }
			public DateTime ToUtc { get; set; }
			public int? BookingTypeId { get; set; }
			public int? DivisionId { get; set; }
			public string CostCode { get; set; }
			public string ProjectCode { get; set; }
			public string Notes { get; set; }
			public bool IsPrivate { get; set; }
			public string Source { get; set; }
			/// <summary>
			/// Three optional nested models carry the room, desk and parking details. Each one
			/// mirrors the matching kind in the bookings list.
			/// </summary>
			public RoomBookingModel RoomBooking { get; set; }
			public DeskBookingModel DeskBooking { get; set; }
			public ParkingBookingModel ParkingBooking { get; set; }
			public bool UserAtLocation { get; set; }
			public bool AddTeamsMeeting { get; set; }
		}
		public class RoomBookingModel
		{
			public int RoomId { get; set; }
			public string Title { get; set; }
			public int Attendees { get; set; }
			public int? ColorId { get; set; }
		}
		public class DeskBookingModel
		{
			public int DeskId { get; set; }
			public string DisplayName { get; set; }
			public int? ColorId { get; set; }
		}
		public class ParkingBookingModel
		{
			public int ParkingSpaceId { get; set; }
			public string VehicleReg { get; set; }
			public string VehicleMake { get; set; }
			public string VehicleModel { get; set; }
		}

		/// <summary>
		/// A failed save is signalled by Success false, and ErrorSummary holds the text to show.
		/// </summary>
		public class ResponseModel
		{
			public int? BookingId { get; set; }
			public bool Success { get; set; }
			public string ErrorSummary { get; set; }
		}
	}
}
