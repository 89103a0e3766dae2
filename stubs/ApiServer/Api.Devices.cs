// Part of the booking service stand-in (see Program.cs): device provisioning, floor displays and
// meeting-room screens.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ApiServer
{
	public partial class Api
	{
		/// <summary>DeviceEntityType's members in their order, for requests that send it as a number.</summary>
		private static readonly string[] DeviceTypes = { "Floor", "CheckIn", "Screen" };

		private const string CodeLetters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

		private record DeviceCodeRequest(string DeviceId, string DeviceInfo);

		private record DeviceRequest(int PortalId, int EntityId, JsonElement EntityType, string ProvisioningCode);

		private record FloorSearchRequest(string SearchTerm, int? AreaIdFilter);

		private record ScreenRequest(int BookingId, string NfcUserAccessToken, bool IsAutoCheckOut);

		private record FaultRequest(string Description, int[] ResourceIds);

		private record NfcRequest(string NfcTagId, string Token);

		/// <summary>
		/// The device's provisioning code, renewed when it has expired; once the device is
		/// provisioned, also the account it signs in with. A device not signed in asks it too.
		/// </summary>
		private object DeviceCode(Call call)
		{
			var request = call.Read<DeviceCodeRequest>();
			if (string.IsNullOrEmpty(request.DeviceId))
				return Status(400);

			if (!_store.DeviceCodes.TryGetValue(request.DeviceId, out var code) || code.ExpiresAtUtc <= DateTime.UtcNow)
			{
				var letters = Enumerable.Range(0, 6).Select(_ => CodeLetters[RandomNumberGenerator.GetInt32(CodeLetters.Length)]);
				_store.DeviceCodes[request.DeviceId] = code = (string.Concat(letters), DateTime.UtcNow.AddMinutes(15));
			}

			var device = _store.Devices.FirstOrDefault(d => d.DeviceId == request.DeviceId);
			return new { code.Code, code.ExpiresAtUtc, device?.Username, device?.Password };
		}

		private Device DeviceNamed(DeviceRequest request)
		{
			var type = request.EntityType.ValueKind == JsonValueKind.Number ? DeviceTypes[request.EntityType.GetInt32()] : request.EntityType.GetString();
			return _store.Devices.FirstOrDefault(d => d.PortalId == request.PortalId && d.EntityId == request.EntityId && d.EntityType == type);
		}

		/// <summary>
		/// Binds the device that showed the code to the entity (400 for an unknown or expired code),
		/// replacing whatever either was bound to before, and gives it a new account.
		/// </summary>
		private object Provision(Call call)
		{
			var request = call.Read<DeviceRequest>();
			var deviceId = _store.DeviceCodes
				.FirstOrDefault(c => string.Equals(c.Value.Code, request.ProvisioningCode, StringComparison.OrdinalIgnoreCase) && c.Value.ExpiresAtUtc > DateTime.UtcNow)
				.Key;
			var device = DeviceNamed(request);
			if (deviceId == null)
				return Status(400);
			if (device == null)
				return Status(404);

			foreach (var bound in _store.Devices.Where(d => d == device || d.DeviceId == deviceId))
				Unbind(bound);
			device.DeviceId = deviceId;
			_store.AddDeviceAccount(device);
			_store.DeviceCodes.Remove(deviceId);
			return Ok;
		}

		private object Deprovision(Call call)
		{
			var device = DeviceNamed(call.Read<DeviceRequest>());
			if (device == null)
				return Status(404);

			Unbind(device);
			return Ok;
		}

		/// <summary>Forgets the device's binding and its account, whose tokens stop working.</summary>
		private void Unbind(Device device)
		{
			_store.Users.RemoveAll(u => u.Device == device);
			foreach (var token in _store.Tokens.Where(t => t.Value.User.Device == device).Select(t => t.Key).ToList())
				_store.Tokens.Remove(token);
			device.DeviceId = null;
			device.Username = null;
			device.Password = null;
		}

		private object Devices(Call call)
		{
			var portalId = call.Int("portalid");
			var type = call.Query("type");
			return new
			{
				Devices = _store.Devices.Where(d => d.PortalId == portalId && d.EntityType == type).Select(d => new
				{
					d.EntityId,
					d.EntityType,
					d.Name,
					Site = _store.Sites.FirstOrDefault(s => s.Id == d.SiteId)?.Name,
					IsProvisioned = d.DeviceId != null,
				}),
			};
		}

		/// <summary>The portals whose devices the signed-in user may manage: every one for a global device administrator.</summary>
		private object ManagedPortals(Call call) => new
		{
			Portals = _store.Portals.Where(p => call.User.IsGlobalDeviceAdmin || (call.User.IsDeviceAdmin && p.Id == call.User.PortalId)).Select(p => new { p.Id, p.Name }),
		};

		/// <summary>The updates for the app and platform that are newer than the running build.</summary>
		private object DeviceUpdates(Call call)
		{
			var build = call.Int("build");
			return new
			{
				Updates = _store.DeviceUpdates
					.Where(u => string.Equals(u.Platform, call.Query("platform"), StringComparison.OrdinalIgnoreCase) && u.App == call.Query("app") && u.Build > build)
					.Select(u => new { u.Build, u.Description, u.Url }),
			};
		}

		/// <summary>The device of the signed-in account, when it is one of the given type.</summary>
		private static Device DeviceOf(Call call, string type) => call.User.Device?.EntityType == type ? call.User.Device : null;

		/// <summary>A device's settings from the seed, with its id and name.</summary>
		private static JsonObject ConfigOf(Device device, JsonObject settings)
		{
			var config = (JsonObject)(settings?.DeepClone() ?? new JsonObject());
			config["DeviceId"] = device.DeviceId;
			config["Name"] = device.Name;
			return config;
		}

		private object FloorConfig(Call call)
		{
			var device = DeviceOf(call, "Floor");
			return device == null ? Status(404) : ConfigOf(device, device.Config);
		}

		/// <summary>
		/// Whom a tag belongs to and, when that user may book at the display's portal, a token
		/// issued to the user for booking from the display.
		/// </summary>
		private object NfcValidate(Call call)
		{
			var device = DeviceOf(call, "Floor");
			if (device == null)
				return Status(404);

			var user = _store.NfcTags.TryGetValue(call.Read<NfcRequest>().NfcTagId ?? string.Empty, out var u) ? u : null;
			string token = null;
			if (user != null && user.Enabled && user.PortalId == device.PortalId)
			{
				token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
				_store.Tokens[token] = (user, AppResource);
			}
			return new { NfcTagIdIsKnown = user != null, NfcUserFirstName = user?.FirstName, NfcUserSurname = user?.LastName, Token = token };
		}

		/// <summary>Links the tag to the user whom the sent token was issued to (400 when it names nobody).</summary>
		private object NfcRegister(Call call)
		{
			var request = call.Read<NfcRequest>();
			if (DeviceOf(call, "Floor") == null)
				return Status(404);
			if (string.IsNullOrEmpty(request.NfcTagId) || request.Token == null || !_store.Tokens.TryGetValue(request.Token, out var session))
				return Status(400);

			_store.NfcTags[request.NfcTagId] = session.User;
			return Ok;
		}

		/// <summary>
		/// Rooms and desks at the display's site (or one area) whose names hold the term, and today's
		/// bookings there by people whose names hold it.
		/// </summary>
		private object FloorSearch(Call call)
		{
			var device = DeviceOf(call, "Floor");
			if (device == null)
				return Status(404);

			var request = call.Read<FloorSearchRequest>();
			var term = request.SearchTerm ?? string.Empty;
			object Model(Bookable entity)
			{
				var area = _store.AreaOf(entity);
				return new
				{
					EntityId = entity.Id,
					EntityName = entity.Name,
					EntityDisplayOrder = entity.DisplayOrder,
					EntityType = entity is Room ? 0 : 1,
					AreaId = area.Id,
					AreaName = area.Name,
					AreaDisplayOrder = area.DisplayOrder,
				};
			}
			var entities = _store.Rooms.Cast<Bookable>().Concat(_store.Desks)
				.Where(e => _store.SiteOf(e) == device.SiteId && (request.AreaIdFilter == null || e.AreaId == request.AreaIdFilter))
				.ToList();
			var today = DateTime.UtcNow.Date;

			return new
			{
				Entities = entities.Where(e => e.Name.Contains(term, StringComparison.OrdinalIgnoreCase)).Select(Model),
				Bookings = _store.Bookings
					.Where(b => b.ServiceType != Kind.ParkingSpace && b.Overlaps(today, today.AddDays(1)))
					.Select(b => (Booking: b, Entity: entities.FirstOrDefault(e => e.Id == b.EntityId && (e is Room) == (b.ServiceType == Kind.Room)), Person: _store.Users.FirstOrDefault(u => u.Id == b.CreatedByUserId)))
					.Where(x => x.Entity != null && x.Person != null && x.Person.FullName.Contains(term, StringComparison.OrdinalIgnoreCase))
					.Select(x => new
					{
						BookingId = x.Booking.Id,
						BookingFromUtc = x.Booking.FromUtc,
						BookingToUtc = x.Booking.ToUtc,
						PersonId = x.Person.Id,
						PersonFullName = x.Person.FullName,
						PersonEmail = x.Person.Email,
						PersonType = 0,
						Entity = Model(x.Entity),
					}),
			};
		}

		/// <summary>The rooms or desks of an area that someone is checked in to now.</summary>
		private object Occupancy(Call call)
		{
			var areaId = call.Int("areaid");
			var serviceType = call.Int("serviceid");
			var now = DateTime.UtcNow;
			return new
			{
				Occupancies = _store.Bookings
					.Where(b => b.ServiceType == serviceType && b.CheckedIn && !b.CheckedOut && b.FromUtc <= now && b.ToUtc > now)
					.Where(b => _store.Entity(b.ServiceType, b.EntityId)?.AreaId == areaId)
					.Select(b => new { b.EntityId })
					.Distinct(),
			};
		}

		/// <summary>The screen's room with its area, resources, unavailability and opening hours, and the seed's settings.</summary>
		private object ScreenConfig(Call call)
		{
			var device = DeviceOf(call, "Screen");
			if (device == null)
				return Status(404);

			var room = _store.Rooms.First(r => r.Id == device.EntityId);
			var area = _store.AreaOf(room);
			var config = ConfigOf(device, device.Config);
			config["SiteId"] = device.SiteId;
			config["Service"] = Kind.Room;
			config["IsSynced"] = true;
			config["Entity"] = JsonSerializer.SerializeToNode(new { room.Id, room.Name, room.Capacity, AreaId = area.Id, AreaName = area.Name, room.EarlyCheckInMins }, Json);
			config["ServiceInfo"] = _store.ServiceInfo(device.SiteId, Kind.Room)?.DeepClone();
			config["Resources"] = JsonSerializer.SerializeToNode(_store.Resources.Where(r => r.EntityTypeId == Kind.RoomEntity && r.EntityId == room.Id), Json);
			config["UnavailablityItems"] = JsonSerializer.SerializeToNode(_store.Unavailability
				.Where(u => u.EntityTypeId == Kind.RoomEntity && u.EntityId == room.Id)
				.Select(u => new { u.Id, u.Description, FromLocal_DateOnly = u.From_DateOnly, ToLocal_DateOnly = u.To_DateOnly }), Json);
			config["Companies"] = _store.Companies.DeepClone();
			return config;
		}

		/// <summary>Today's bookings of the screen's room.</summary>
		private object ScreenBookings(Call call)
		{
			var device = DeviceOf(call, "Screen");
			if (device == null)
				return Status(404);

			var today = DateTime.UtcNow.Date;
			return new
			{
				Bookings = _store.Bookings
					.Where(b => b.ServiceType == Kind.Room && b.EntityId == device.EntityId && b.Overlaps(today, today.AddDays(1)))
					.OrderBy(b => b.FromUtc)
					.Select(b => new
					{
						b.Id,
						b.FromUtc,
						b.ToUtc,
						b.Title,
						BookedById = b.CreatedByUserId,
						BookedByDisplay = _store.NameOf(b.CreatedByUserId),
						b.CheckedIn,
						b.CreatedAtUtc,
					}),
				SetupCleardownItems = Array.Empty<object>(),
			};
		}

		/// <summary>A booking of the screen's own room, else null.</summary>
		private Booking ScreenBooking(Device device, int bookingId) =>
			_store.Bookings.FirstOrDefault(b => b.Id == bookingId && b.ServiceType == Kind.Room && b.EntityId == device.EntityId);

		private object ScreenCheckIn(Call call)
		{
			var device = DeviceOf(call, "Screen");
			return device == null ? Status(404) : CheckIn(ScreenBooking(device, call.Read<ScreenRequest>().BookingId), _store.Rooms.First(r => r.Id == device.EntityId));
		}

		private object ScreenCheckOut(Call call)
		{
			var device = DeviceOf(call, "Screen");
			var request = call.Read<ScreenRequest>();
			return device == null ? Status(404) : CheckOut(ScreenBooking(device, request.BookingId), request.IsAutoCheckOut);
		}

		/// <summary>Extends a booking under way by one slot of the room service, if the room is free then.</summary>
		private object ScreenExtend(Call call)
		{
			var device = DeviceOf(call, "Screen");
			if (device == null)
				return Status(404);

			var booking = ScreenBooking(device, call.Read<ScreenRequest>().BookingId);
			var now = DateTime.UtcNow;
			if (booking == null)
				return Error(1, "The booking was not found.");
			if (booking.ToUtc <= now || booking.CheckedOut)
				return Error(4, "The booking has ended.");

			var toUtc = booking.ToUtc.AddMinutes((int?)_store.ServiceInfo(device.SiteId, Kind.Room)?["SlotMins"] ?? 15);
			if (_store.Bookings.Any(b => b != booking && b.ServiceType == Kind.Room && b.EntityId == booking.EntityId && b.Overlaps(booking.ToUtc, toUtc)))
				return Error(7, "The room is booked straight after.");

			booking.ToUtc = toUtc;
			return Error();
		}

		private object ScreenFault(Call call)
		{
			var device = DeviceOf(call, "Screen");
			if (device == null)
				return Status(404);

			_store.Reports.Add((device.Name, call.Read<FaultRequest>()));
			return Ok;
		}
	}
}
