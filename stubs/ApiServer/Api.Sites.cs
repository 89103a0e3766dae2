// Part of the booking service stand-in (see Program.cs): sites, people and search.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace ApiServer
{
	public partial class Api
	{
		/// <summary>
		/// A site's settings, areas, rooms, desks, parking, opening hours, resources, unavailability
		/// and day allocations, each place marked restricted or not for the signed-in user;
		/// restricted=0 leaves restricted places out.
		/// </summary>
		private object SiteDetails(Call call)
		{
			var site = _store.Sites.FirstOrDefault(s => s.Id == call.Int("siteid"));
			if (site == null)
				return Status(404);

			var includeRestricted = call.Query("restricted") != "0";
			List<T> Visible<T>(IEnumerable<T> places) where T : Place => places
				.Select(p => (T)((Place)p with { RestrictedForUser = Restricted(p, call.User) }))
				.Where(p => includeRestricted || !p.RestrictedForUser)
				.ToList();

			var areas = Visible(_store.Areas.Where(a => a.SiteId == site.Id));
			var rooms = Visible(_store.Rooms.Where(r => areas.Any(a => a.Id == r.AreaId)));
			var desks = Visible(_store.Desks.Where(d => areas.Any(a => a.Id == d.AreaId)));
			var parkingAreas = Visible(_store.ParkingAreas.Where(a => a.SiteId == site.Id));
			var parkingSpaces = Visible(_store.ParkingSpaces.Where(p => parkingAreas.Any(a => a.Id == p.ParkingAreaId)));

			var detail = new JsonObject
			{
				["Id"] = site.Id,
				["CurrencyId"] = site.CurrencyId,
				["TimeZoneId"] = site.TimeZoneId,
				["LastUpdateTime"] = _startedUtc,
			};
			foreach (var setting in site.Settings ?? new JsonObject())
				detail[setting.Key] = setting.Value?.DeepClone();

			return new
			{
				SiteDetail = detail,
				Areas = areas,
				Rooms = rooms,
				Desks = desks,
				ParkingAreas = parkingAreas,
				ParkingSpaces = parkingSpaces,
				site.ServiceInfos,
				RoomResources = _store.Resources.Where(r => r.EntityTypeId == Kind.RoomEntity && rooms.Any(x => x.Id == r.EntityId)),
				DeskResources = _store.Resources.Where(r => r.EntityTypeId == Kind.DeskEntity && desks.Any(x => x.Id == r.EntityId)),
				UnavailablityItems = _store.Unavailability.Where(u => _store.Entity(Kind.ServiceOf(u.EntityTypeId), u.EntityId) is Bookable e && _store.SiteOf(e) == site.Id),
				DayAllocations = _store.DayAllocations.Where(a => (int)a["SiteID"] == site.Id),
			};
		}

		private object Myself(Call call)
		{
			var user = call.User;
			return new
			{
				UserId = user.Id,
				user.FirstName,
				user.LastName,
				user.Email,
				user.Company,
				user.CompanyId,
				user.Department,
				user.DepartmentId,
				user.Division,
				user.DefaultCostCode,
				user.DefaultProjectCode,
				user.DefaultSiteId,
				user.IsDeviceAdmin,
				user.IsGlobalDeviceAdmin,
			};
		}

		/// <summary>The signed-in user's portal with its site groups and sites, and the portal's lookup lists.</summary>
		private object PortalDetails(Call call)
		{
			var portal = _store.Portals.First(p => p.Id == call.User.PortalId);
			return new
			{
				Portal = new { portal.Id, portal.Name, portal.Style },
				SiteGroups = _store.SiteGroups.Where(g => g.PortalId == portal.Id),
				Sites = _store.SitesOf(portal.Id).Select(s => new { s.Id, s.Name, s.SiteGroupId, s.Service_Room, s.Service_Desk, s.Service_Parking }),
				_store.Divisions,
				_store.Colors,
				_store.TimeZones,
				_store.Currencies,
				_store.ResourceTypes,
				_store.BookingTypes,
			};
		}

		private object UserById(Call call)
		{
			var user = _store.Users.FirstOrDefault(u => u.Id == call.Int("userid"));
			return user == null ? Status(404) : new { UserId = user.Id, user.FirstName, user.LastName };
		}

		private object VisitorById(Call call)
		{
			var visitor = _store.Visitors.FirstOrDefault(v => v.Id == call.Int("visitorid"));
			return visitor == null ? Status(404) : new { VisitorId = visitor.Id, visitor.FirstName, visitor.LastName };
		}

		/// <summary>
		/// Desks, rooms and people whose names hold the search term, at a site (or one area); each
		/// person with the desk and room they have booked there on SearchDate (0 when none).
		/// </summary>
		private object UserSearch(Call call)
		{
			var siteId = call.Int("siteId");
			var areaId = call.IntOrNull("AreaId");
			var term = call.Query("searchTerm") ?? string.Empty;
			var day = string.IsNullOrEmpty(call.Query("SearchDate")) ? DateTime.UtcNow.Date : ParseDate(call.Query("SearchDate"));

			bool InScope(Bookable entity) => entity != null && _store.SiteOf(entity) == siteId && (areaId == null || entity.AreaId == areaId);
			bool Matches(string name) => name != null && name.Contains(term, StringComparison.OrdinalIgnoreCase);
			var booked = _store.Bookings.Where(b => b.ServiceType != Kind.ParkingSpace && b.Overlaps(day, day.AddDays(1)) && InScope(_store.Entity(b.ServiceType, b.EntityId))).ToList();

			return new
			{
				Desks = _store.Desks.Where(d => InScope(d) && Matches(d.Name)).Select(d => new { d.Id }),
				Rooms = _store.Rooms.Where(r => InScope(r) && Matches(r.Name)).Select(r => new { r.Id }),
				Users = _store.Users.Where(u => u.Device == null && Matches(u.FullName)).Select(u =>
				{
					var desk = booked.FirstOrDefault(b => b.CreatedByUserId == u.Id && b.ServiceType == Kind.Desk);
					var room = booked.FirstOrDefault(b => b.CreatedByUserId == u.Id && b.ServiceType == Kind.Room);
					var either = desk ?? room;
					return new
					{
						u.Id,
						Name = u.FullName,
						AreaId = either == null ? 0 : _store.Entity(either.ServiceType, either.EntityId).AreaId,
						DeskId = desk?.EntityId ?? 0,
						RoomId = room?.EntityId ?? 0,
					};
				}),
			};
		}
	}
}
