// Part of the booking service stand-in (see Program.cs): its in-memory state, seeded from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ApiServer
{
	/// <summary>
	/// Service and entity type numbers as the app uses them (ServiceType, and the entity type ids of
	/// Unavailability.EntityTypeIdToServiceType).
	/// </summary>
	public static class Kind
	{
		public const int Room = 1, Desk = 2, ParkingSpace = 6;
		public const int RoomEntity = 7, DeskEntity = 8, ParkingSpaceEntity = 31;

		public static int ServiceOf(int entityTypeId) => entityTypeId == RoomEntity ? Room : entityTypeId == DeskEntity ? Desk : entityTypeId == ParkingSpaceEntity ? ParkingSpace : 0;
	}

	public class Portal
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Style { get; set; }
		public bool Enabled { get; set; } = true;
		public string Provider { get; set; }
		/// <summary>Single sign-on: the authority, as a path on this service, and the app's client.</summary>
		public string Authority { get; set; }
		public string ClientAppClientId { get; set; }
		public string ClientTenantId { get; set; }
		public string[] ClientCustomLoginScopes { get; set; }
	}

	public record SiteGroup(int Id, string Name, int PortalId);

	public class Site
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public int SiteGroupId { get; set; }
		public bool Service_Room { get; set; }
		public bool Service_Desk { get; set; }
		public bool Service_Parking { get; set; }
		public int TimeZoneId { get; set; }
		public int CurrencyId { get; set; }
		public JsonObject Settings { get; set; }
		public JsonArray ServiceInfos { get; set; }
	}

	/// <summary>
	/// An area, room, desk, parking area or parking space. AllowedUserIds, when set, restricts it to
	/// those users; a disabled one cannot be booked.
	/// </summary>
	public record Place
	{
		public int Id { get; init; }
		public string Name { get; init; }
		public int DisplayOrder { get; init; }
		public int[] AllowedUserIds { get; init; }
		public bool RestrictedForUser { get; init; }
		public bool Enabled { get; init; } = true;
	}

	public record Area : Place
	{
		public int SiteId { get; init; }
		public string RoomFloorPlanUrl { get; init; }
		public string DeskFloorPlanUrl { get; init; }
	}

	public record ParkingArea : Place
	{
		public int SiteId { get; init; }
	}

	public record Bookable : Place
	{
		public int AreaId { get; init; }
		public bool HasDisabledAccess { get; init; }
		public string ImageUrl { get; init; }
		public string Description { get; init; }
		public int FloorplanPosX { get; init; }
		public int FloorplanPosY { get; init; }
		public int FloorplanPosSize { get; init; }
		public int? EarlyCheckInMins { get; init; }
		public int? AutoCurtailMins { get; init; }
		public bool IsPermanent { get; init; }
		public string PopupMessage { get; init; }
	}

	public record Room : Bookable
	{
		public int Capacity { get; init; }
		public bool HasProjector { get; init; }
		public bool HasVideoConference { get; init; }
	}

	public record Desk : Bookable
	{
		public bool HasPC { get; init; }
		public bool HasNetwork { get; init; }
	}

	public record ParkingSpace : Bookable
	{
		public int ParkingAreaId { get; init; }
		public bool HasElectricCharging { get; init; }
	}

	public record Resource(int Id, int ResourceTypeId, int EntityTypeId, int EntityId, string Detail);

	public record Unavailability(int Id, int EntityId, int EntityTypeId, string Description, DateTime From_DateOnly, DateTime To_DateOnly, bool Is_Covid, int AssignmentID);

	public class User
	{
		public int Id { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Email { get; set; }
		public int PortalId { get; set; }
		/// <summary>Further portals the user belongs to; PortalId is the default.</summary>
		public int[] OtherPortalIds { get; set; } = new int[0];
		public string Company { get; set; }
		public int CompanyId { get; set; }
		public string Department { get; set; }
		public int DepartmentId { get; set; }
		public string Division { get; set; }
		public string DefaultCostCode { get; set; }
		public string DefaultProjectCode { get; set; }
		public int DefaultSiteId { get; set; }
		public bool IsDeviceAdmin { get; set; }
		public bool IsGlobalDeviceAdmin { get; set; }
		public bool Enabled { get; set; } = true;
		public bool PasswordChangeRequired { get; set; }
		public bool MigratedToV3 { get; set; }
		/// <summary>Set for the account of a provisioned device.</summary>
		public Device Device { get; set; }

		public string FullName => (FirstName + " " + LastName).Trim();

		public bool BelongsTo(int portalId) => portalId == PortalId || OtherPortalIds.Contains(portalId);
	}

	public class Visitor
	{
		public int Id { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Company { get; set; }
		public string Mobile { get; set; }
		public string Email { get; set; }
		public string VehicleReg { get; set; }
	}

	/// <summary>
	/// A visitor expected at reception. StatusId: 1 due, 2 checked in, 3 checked out; ApprovalStatusId:
	/// 0 waiting, 1 automatic, 2 approved, 3 rejected.
	/// </summary>
	public class VisitorBooking
	{
		public int Id { get; set; }
		public int VisitorId { get; set; }
		public int HostUserId { get; set; }
		public TimeSpan DueTime { get; set; }
		public DateTime DueUtc { get; set; }
		public int StatusId { get; set; }
		public int ApprovalStatusId { get; set; }
		public int VisitorTypeId { get; set; }
		public int VisitorLocationId { get; set; }
		public string QrCode { get; set; }
		public List<QuestionAnswer> Answers { get; set; } = new List<QuestionAnswer>();
	}

	public record QuestionAnswer(int QuestionId, int QuestionItemId, string Answer);

	/// <summary>
	/// A floor display, meeting-room screen or check-in kiosk. Provisioning binds it to the app's
	/// DeviceId and gives it an account (Username, Password).
	/// </summary>
	public class Device
	{
		public string EntityType { get; set; }
		public int EntityId { get; set; }
		public int PortalId { get; set; }
		public int SiteId { get; set; }
		public string Name { get; set; }
		public string DeviceId { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public JsonObject Config { get; set; }
	}

	public record DeviceUpdate(string Platform, string App, int Build, string Description, string Url);

	public class EntityAssignment
	{
		public int Id { get; set; }
		public int EntityId { get; set; }
		public int EntityTypeId { get; set; }
		public int UserId { get; set; }
		public DateTime From_DateOnly { get; set; }
		public DateTime? To_DateOnly { get; set; }
		public List<AssignmentException> Exceptions { get; set; } = new List<AssignmentException>();
	}

	public record AssignmentException(int Id, int EntityAssignmentId, DateTime From_DateOnly, DateTime To_DateOnly);

	/// <summary>
	/// A room, desk or parking booking; RoomId, DeskId or ParkingSpaceId names its entity in the
	/// shape the app reads.
	/// </summary>
	public class Booking
	{
		public int Id { get; set; }
		public int ServiceType { get; set; }
		public int EntityId { get; set; }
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
		public int CreatedByUserId { get; set; }
		public DateTime CreatedAtUtc { get; set; } = DateTime.UtcNow;
		public bool CheckedIn { get; set; }
		public bool CheckedOut { get; set; }
		public string Title { get; set; }
		public int Attendees { get; set; }
		public int? ColorId { get; set; }
		public string DisplayName { get; set; }
		public string VehicleReg { get; set; }
		public string VehicleMake { get; set; }
		public string VehicleModel { get; set; }

		public int? RoomId => ServiceType == Kind.Room ? EntityId : null;
		public int? DeskId => ServiceType == Kind.Desk ? EntityId : null;
		public int? ParkingSpaceId => ServiceType == Kind.ParkingSpace ? EntityId : null;

		public bool Overlaps(DateTime fromUtc, DateTime toUtc) => FromUtc < toUtc && ToUtc > fromUtc;
	}

	public class Store
	{
		public List<Portal> Portals { get; set; }
		public List<SiteGroup> SiteGroups { get; set; }
		public List<Site> Sites { get; set; }
		public JsonArray Divisions { get; set; }
		public JsonArray Colors { get; set; }
		public JsonArray TimeZones { get; set; }
		public JsonArray Currencies { get; set; }
		public JsonArray ResourceTypes { get; set; }
		public JsonArray BookingTypes { get; set; }
		public JsonArray DayAllocations { get; set; }
		public JsonArray Companies { get; set; }
		public List<Area> Areas { get; set; }
		public List<Room> Rooms { get; set; }
		public List<Desk> Desks { get; set; }
		public List<ParkingArea> ParkingAreas { get; set; }
		public List<ParkingSpace> ParkingSpaces { get; set; }
		public List<Resource> Resources { get; set; }
		public List<Unavailability> Unavailability { get; set; }
		public List<User> Users { get; set; }
		public List<EntityAssignment> EntityAssignments { get; set; }
		public List<Visitor> Visitors { get; set; }
		public List<VisitorBooking> VisitorBookings { get; set; }
		public List<Device> Devices { get; set; }
		public JsonObject CheckInConfig { get; set; }
		public List<DeviceUpdate> DeviceUpdates { get; set; }

		public List<Booking> Bookings { get; } = new List<Booking>();
		/// <summary>Access tokens: the user each was issued to and the resource it is for.</summary>
		public Dictionary<string, (User User, string Resource)> Tokens { get; } = new Dictionary<string, (User, string)>();
		/// <summary>NFC tags and the users they are linked to.</summary>
		public Dictionary<string, User> NfcTags { get; } = new Dictionary<string, User>();
		/// <summary>Provisioning codes by the app's device id.</summary>
		public Dictionary<string, (string Code, DateTime ExpiresAtUtc)> DeviceCodes { get; } = new Dictionary<string, (string, DateTime)>();
		/// <summary>What the app reports and nothing reads back: screen faults, service-desk requests, calls for reception.</summary>
		public List<object> Reports { get; } = new List<object>();

		private int _lastId = 1000;

		public int NextId() => ++_lastId;

		public static Store Load(string path)
		{
			var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), Api.Json);
			var today = DateTime.UtcNow.Date;
			foreach (var booking in store.VisitorBookings)
				booking.DueUtc = today + booking.DueTime;
			foreach (var device in store.Devices.Where(d => d.Username != null))
				store.AddDeviceAccount(device);
			return store;
		}

		/// <summary>
		/// A provisioned device signs in with an account of its own, whose name ends in the suffix
		/// that makes the app pick the device's mode.
		/// </summary>
		public User AddDeviceAccount(Device device)
		{
			var suffix = device.EntityType == "Floor" ? "@cbfloor" : device.EntityType == "Screen" ? "@cbscreen" : "@syvavel2";
			device.Username ??= device.EntityType.ToLowerInvariant() + "-" + device.EntityId + suffix;
			device.Password ??= Guid.NewGuid().ToString("N");
			var user = new User
			{
				Id = NextId(),
				Username = device.Username,
				Password = device.Password,
				FirstName = device.Name,
				LastName = string.Empty,
				PortalId = device.PortalId,
				DefaultSiteId = device.SiteId,
				Device = device,
			};
			Users.Add(user);
			return user;
		}

		public User UserNamed(string username) => Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));

		public IEnumerable<Site> SitesOf(int portalId) => Sites.Where(s => SiteGroups.Any(g => g.Id == s.SiteGroupId && g.PortalId == portalId));

		public Area AreaOf(Bookable entity) => entity is ParkingSpace ? null : Areas.FirstOrDefault(a => a.Id == entity.AreaId);

		public int SiteOf(Bookable entity) => entity is ParkingSpace p
			? ParkingAreas.First(a => a.Id == p.ParkingAreaId).SiteId
			: Areas.First(a => a.Id == entity.AreaId).SiteId;

		public Bookable Entity(int serviceType, int id) => serviceType == Kind.Room ? Rooms.FirstOrDefault(r => r.Id == id)
			: serviceType == Kind.Desk ? Desks.FirstOrDefault(d => d.Id == id)
			: serviceType == Kind.ParkingSpace ? ParkingSpaces.FirstOrDefault(p => p.Id == id)
			: (Bookable)null;

		public string NameOf(int userId) => Users.FirstOrDefault(u => u.Id == userId)?.FullName;

		public JsonObject ServiceInfo(int siteId, int serviceType) => Sites.FirstOrDefault(s => s.Id == siteId)?.ServiceInfos
			.OfType<JsonObject>()
			.FirstOrDefault(i => (int)i["ServiceId"] == serviceType);
	}
}
