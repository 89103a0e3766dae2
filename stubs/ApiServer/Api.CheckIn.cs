// Part of the booking service stand-in (see Program.cs): the visitor check-in kiosk (syvavel/*.ashx).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace ApiServer
{
	public partial class Api
	{
		private const int Due = 1, CheckedIn = 2, CheckedOut = 3;
		private const int ApprovalWaiting = 0, ApprovalApproved = 2, ApprovalRejected = 3;

		private record VisitorSearchRequest(string VisitorSurname, int VisitorStatusId);

		private record QrCodeRequest(string QrCode);

		private record HostSearchRequest(string HostName);

		private record WalkInRequest(string VisitorFirstname, string VisitorSurname, string VisitorCompany, string VisitorMobile, string VisitorEmail,
			int HostUserId, int VisitorType, int VisitorLocation);

		private record ApprovalRequestModel(bool IsCheckIn, string VisitorFirstname, string VisitorSurname, string VisitorCompany, int HostUserId,
			QuestionAnswer[] QuestionAnswers);

		private record ActivityRequest(int ApprovalStatusId, int BookingVisitorId, bool IsCheckIn, QuestionAnswer[] QuestionAnswers,
			string VehicleReg);

		private object CheckInConfig(Call call)
		{
			var device = DeviceOf(call, "CheckIn");
			if (device == null)
				return Status(404);
			// A kiosk's own settings, where it has any, over those the kiosks share.
			var config = ConfigOf(device, _store.CheckInConfig);
			foreach (var (key, value) in device.Config ?? new JsonObject())
				config[key] = value?.DeepClone();
			return config;
		}

		/// <summary>An entry of one of the check-in config's lists, e.g. the name of a visitor type.</summary>
		private JsonObject ConfigItem(string list, string key, int id) =>
			(_store.CheckInConfig[list] as JsonArray)?.OfType<JsonObject>().FirstOrDefault(o => (int)o[key] == id);

		/// <summary>A booked visitor in the shape the search, admin search and QR code answers share.</summary>
		private object VisitorModel(VisitorBooking booking)
		{
			var visitor = _store.Visitors.First(v => v.Id == booking.VisitorId);
			return new
			{
				BookingVisitorId = booking.Id,
				VisitorId = visitor.Id,
				VisitorFirstname = visitor.FirstName,
				VisitorSurname = visitor.LastName,
				VisitorCompany = visitor.Company,
				VisitorType = (string)ConfigItem("CheckInVisitorTypes", "TypeId", booking.VisitorTypeId)?["Name"],
				VisitorTypeID = booking.VisitorTypeId,
				VisitorLocation = (string)ConfigItem("CheckInVisitorLocations", "VisitorLocationId", booking.VisitorLocationId)?["VisitorLocationName"],
				VisitorLocationID = booking.VisitorLocationId,
				booking.DueUtc,
				HostName = _store.NameOf(booking.HostUserId),
				VisitorMobile = visitor.Mobile,
				VisitorVehicleReg = visitor.VehicleReg,
			};
		}

		/// <summary>
		/// Booked visitors in the given status whose surname holds the text; the admin search adds
		/// their answers, each flagged when it is the answer the config flags.
		/// </summary>
		private object VisitorSearch(Call call, bool admin)
		{
			var request = call.Read<VisitorSearchRequest>();
			var found = _store.VisitorBookings
				.Where(b => b.StatusId == request.VisitorStatusId)
				.Where(b => _store.Visitors.First(v => v.Id == b.VisitorId).LastName?.Contains(request.VisitorSurname ?? string.Empty, StringComparison.OrdinalIgnoreCase) == true)
				.OrderBy(b => b.DueUtc)
				.ToList();
			if (!admin)
				return new { Visitors = found.Select(VisitorModel) };

			return new
			{
				AdminVisitors = found.Select(VisitorModel),
				VisitorAnswers = found.SelectMany(b => b.Answers.Select(a =>
				{
					var question = ConfigItem("CheckInQuestions", "QuestionId", a.QuestionId);
					var item = ConfigItem("CheckInQuestionItems", "QuestionItemId", a.QuestionItemId);
					var flagged = (string)(item ?? question)?["FlaggedAnswer"];
					return new
					{
						BookingVisitorId = b.Id,
						a.QuestionId,
						Question = (string)question?["Question"],
						a.QuestionItemId,
						QuestionItem = (string)item?["Question"],
						a.Answer,
						IsFlagged = flagged != null && string.Equals(flagged, a.Answer, StringComparison.OrdinalIgnoreCase),
					};
				})),
			};
		}

		private object QrCode(Call call)
		{
			var code = call.Read<QrCodeRequest>().QrCode;
			return new { Visitors = _store.VisitorBookings.Where(b => string.Equals(b.QrCode, code, StringComparison.OrdinalIgnoreCase)).Select(VisitorModel) };
		}

		private object HostSearch(Call call)
		{
			var name = call.Read<HostSearchRequest>().HostName ?? string.Empty;
			return new
			{
				Hosts = _store.Users
					.Where(u => u.Device == null && u.Enabled && u.FullName.Contains(name, StringComparison.OrdinalIgnoreCase))
					.Select(u => new { UserId = u.Id, UserName = u.FullName }),
			};
		}

		/// <summary>A visitor and a booking due now with the given host; 400 when there is no such host.</summary>
		private VisitorBooking AddVisitor(string firstName, string surname, string company, int hostUserId)
		{
			if (!_store.Users.Any(u => u.Id == hostUserId && u.Device == null))
				return null;

			var visitor = new Visitor { Id = _store.NextId(), FirstName = firstName, LastName = surname, Company = company };
			var booking = new VisitorBooking { Id = _store.NextId(), VisitorId = visitor.Id, HostUserId = hostUserId, DueUtc = DateTime.UtcNow, StatusId = Due };
			_store.Visitors.Add(visitor);
			_store.VisitorBookings.Add(booking);
			return booking;
		}

		private object CreateVisitorBooking(Call call)
		{
			var request = call.Read<WalkInRequest>();
			var booking = AddVisitor(request.VisitorFirstname, request.VisitorSurname, request.VisitorCompany, request.HostUserId);
			if (booking == null)
				return Status(400);

			var visitor = _store.Visitors.First(v => v.Id == booking.VisitorId);
			visitor.Mobile = request.VisitorMobile;
			visitor.Email = request.VisitorEmail;
			booking.VisitorTypeId = request.VisitorType;
			booking.VisitorLocationId = request.VisitorLocation;
			return new { BookingVisitorId = booking.Id };
		}

		/// <summary>A visitor with no booking waits, with their answers, for the host's approval.</summary>
		private object ApprovalRequest(Call call)
		{
			var request = call.Read<ApprovalRequestModel>();
			var booking = AddVisitor(request.VisitorFirstname, request.VisitorSurname, request.VisitorCompany, request.HostUserId);
			if (booking == null)
				return Status(400);

			booking.ApprovalStatusId = ApprovalWaiting;
			booking.Answers = new List<QuestionAnswer>(request.QuestionAnswers ?? Array.Empty<QuestionAnswer>());
			return Ok;
		}

		/// <summary>Checks a booked visitor in or out, keeping the answers; a rejected visitor stays where they were.</summary>
		private object SaveActivity(Call call)
		{
			var request = call.Read<ActivityRequest>();
			var booking = _store.VisitorBookings.FirstOrDefault(b => b.Id == request.BookingVisitorId);
			if (booking == null)
				return Status(404);

			booking.ApprovalStatusId = request.ApprovalStatusId;
			if (request.ApprovalStatusId != ApprovalRejected)
				booking.StatusId = request.IsCheckIn ? CheckedIn : CheckedOut;
			if (request.QuestionAnswers != null)
				booking.Answers = request.QuestionAnswers.ToList();
			if (!string.IsNullOrEmpty(request.VehicleReg))
				_store.Visitors.First(v => v.Id == booking.VisitorId).VehicleReg = request.VehicleReg;
			return Ok;
		}

		/// <summary>Reception's approval of a waiting visitor, which checks them in.</summary>
		private object SaveAdminActivity(Call call)
		{
			var request = call.Read<ActivityRequest>();
			var booking = _store.VisitorBookings.FirstOrDefault(b => b.Id == request.BookingVisitorId);
			if (booking == null)
				return Status(404);

			booking.ApprovalStatusId = request.ApprovalStatusId;
			if (request.ApprovalStatusId == ApprovalApproved)
				booking.StatusId = CheckedIn;
			return Ok;
		}

		private object AssistanceRequest(Call call)
		{
			_store.Reports.Add(("Assistance", call.User.Username, DateTime.UtcNow));
			return Ok;
		}
	}
}
