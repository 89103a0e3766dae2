// Stand-in for the booking service that the app's HTTP commands and sync call
// (DalnoZa/src/Data/Http, Data/Sync): a small ASP.NET Core server with in-memory state, seeded from
// seed.json beside this file. It answers each endpoint the app calls, and only those, with answers
// computed from the request and the state. It listens on http://localhost:5080 unless --urls (or
// ASPNETCORE_URLS) names another address; tests start it in-process with ApiServerHost.Create.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace ApiServer
{
	public static class ApiServerHost
	{
		public const string DefaultUrl = "http://localhost:5080";

		public static void Main(string[] args)
		{
			Create(args).Run();
		}

		/// <summary>
		/// Builds the server with fresh state from seed.json. A given url (e.g. http://127.0.0.1:0 for
		/// a free port, read back from Urls after StartAsync) wins over --urls and ASPNETCORE_URLS.
		/// </summary>
		public static WebApplication Create(string[] args, string url = null)
		{
			var builder = WebApplication.CreateBuilder(args);
			builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
			if (url != null || builder.Configuration["urls"] == null)
				builder.WebHost.UseUrls(url ?? DefaultUrl);

			var app = builder.Build();
			new Api(Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"))).Map(app);
			return app;
		}
	}

	/// <summary>
	/// The endpoints. Each handler runs under one lock on the store and returns either the answer
	/// body (sent as JSON with status 200) or a Reply with another status.
	/// </summary>
	public partial class Api
	{
		/// <summary>The resource the app asks a token for, and the one that may change a password.</summary>
		private const string AppResource = "https://api.booking.example/mobile2";
		private const string ChangeResource = "https://api.resource-host.example/auth/change";

		/// <summary>Property names as the app's models spell them; missing values are left out.</summary>
		public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
		{
			PropertyNameCaseInsensitive = true,
			DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
		};

		private readonly Store _store;
		private readonly DateTime _startedUtc = DateTime.UtcNow;

		public Api(Store store)
		{
			_store = store;
		}

		public class Reply
		{
			public int Status { get; set; }
			public string Reason { get; set; }
		}

		private static readonly Reply Ok = new Reply { Status = 200 };

		private static Reply Status(int status, string reason = null) => new Reply { Status = status, Reason = reason };

		/// <summary>What a handler sees of a request: the signed-in user, the query string and the JSON body.</summary>
		private class Call
		{
			public User User { get; set; }
			public HttpRequest Request { get; set; }
			public string Body { get; set; }

			public T Read<T>() => JsonSerializer.Deserialize<T>(Body, Json);

			public string Query(string name) => Request.Query[name].FirstOrDefault();

			public int Int(string name) => int.Parse(Query(name), System.Globalization.CultureInfo.InvariantCulture);

			public int? IntOrNull(string name) => string.IsNullOrEmpty(Query(name)) ? (int?)null : Int(name);
		}

		public void Map(WebApplication app)
		{
			Route(app, "POST", "auth/provider.ashx", Provider, null);
			Route(app, "POST", "auth/login.ashx", Login, null);
			Route(app, "POST", "auth/change.ashx", ChangePassword, ChangeResource);
			Route(app, "POST", "auth/portals.ashx", PortalList, null);

			Route(app, "GET", "dalnoza2/myself.ashx", Myself);
			Route(app, "GET", "dalnoza2/portal.ashx", PortalDetails);

			Route(app, "GET", "dalnoza2/bookings.ashx", Bookings);
			Route(app, "POST", "dalnoza2/bookingsave.ashx", SaveBooking);
			Route(app, "POST", "dalnoza2/bookingcancel.ashx", CancelBooking);
			Route(app, "POST", "dalnoza2/BookingCheckIn.ashx", call => CheckIn(MyBooking(call), null));
			Route(app, "POST", "dalnoza2/BookingCheckOut.ashx", call => CheckOut(MyBooking(call), false));
			Route(app, "GET", "dalnoza2/availability.ashx", Availability);
			Route(app, "GET", "dalnoza2/site.ashx", SiteDetails);
			Route(app, "GET", "dalnoza2/user.ashx", UserById);
			Route(app, "GET", "dalnoza2/visitor.ashx", VisitorById);
			Route(app, "GET", "dalnoza2/userSearch.ashx", UserSearch);
			Route(app, "GET", "dalnoza2/EntityAssignments.ashx", Assignments);
			Route(app, "POST", "dalnoza2/entityassignmentsave.ashx", SaveAssignment);
			Route(app, "GET", "dalnoza2/EntityBookedFor.ashx", BookedFor);
			Route(app, "POST", "dalnoza2/EntityEnabled.ashx", EntityEnabled);
			Route(app, "POST", "dalnoza2/servicenowrequest.ashx", ServiceRequest);

			Route(app, "POST", "dalnoza2/devicecode.ashx", DeviceCode, null);
			Route(app, "POST", "dalnoza2/deviceprovision.ashx", Provision);
			Route(app, "POST", "dalnoza2/devicedeprovision.ashx", Deprovision);
			Route(app, "GET", "dalnoza2/devices.ashx", Devices);
			Route(app, "GET", "dalnoza2/portals.ashx", ManagedPortals);
			Route(app, "GET", "dalnoza2/routing.ashx", call => new { Api = $"{call.Request.Scheme}://{call.Request.Host}/" });
			Route(app, "GET", "dalnoza2/deviceupdates.ashx", DeviceUpdates);

			Route(app, "GET", "dalnoza2/cbfloor/config.ashx", FloorConfig);
			Route(app, "POST", "dalnoza2/cbfloor/search.ashx", FloorSearch);
			Route(app, "POST", "dalnoza2/cbfloor/nfcvalidate.ashx", NfcValidate);
			Route(app, "POST", "dalnoza2/cbfloor/nfcregister.ashx", NfcRegister);
			Route(app, "GET", "dalnoza2/cbfloor/occupancy.ashx", Occupancy);
			Route(app, "GET", "dalnoza2/cbscreen/config.ashx", ScreenConfig);
			Route(app, "GET", "dalnoza2/cbscreen/bookings.ashx", ScreenBookings);
			Route(app, "POST", "dalnoza2/cbscreen/checkin.ashx", ScreenCheckIn);
			Route(app, "POST", "dalnoza2/cbscreen/checkout.ashx", ScreenCheckOut);
			Route(app, "POST", "dalnoza2/cbscreen/extend.ashx", ScreenExtend);
			Route(app, "POST", "dalnoza2/cbscreen/fault.ashx", ScreenFault);

			Route(app, "GET", "dalnoza2/syvavel/config.ashx", CheckInConfig);
			Route(app, "POST", "dalnoza2/syvavel/visitorsearch.ashx", call => VisitorSearch(call, false));
			Route(app, "POST", "dalnoza2/syvavel/adminvisitorsearch.ashx", call => VisitorSearch(call, true));
			Route(app, "POST", "dalnoza2/syvavel/CheckInQrCode.ashx", QrCode);
			Route(app, "POST", "dalnoza2/syvavel/hostsearch.ashx", HostSearch);
			Route(app, "POST", "dalnoza2/syvavel/bookingcreate.ashx", CreateVisitorBooking);
			Route(app, "POST", "dalnoza2/syvavel/approvalrequest.ashx", ApprovalRequest);
			Route(app, "POST", "dalnoza2/syvavel/activitysave.ashx", SaveActivity);
			Route(app, "POST", "dalnoza2/syvavel/adminactivitysave.ashx", SaveAdminActivity);
			Route(app, "POST", "dalnoza2/syvavel/assistancerequest.ashx", AssistanceRequest);
		}

		/// <summary>
		/// Maps one endpoint. With a resource, the bearer token must be one issued for it (else 401).
		/// GET answers carry an ETag and are 304 when If-None-Match already names it.
		/// </summary>
		private void Route(WebApplication app, string method, string path, Func<Call, object> handler, string resource = AppResource)
		{
			app.MapMethods("/" + path, new[] { method }, async context =>
			{
				var request = context.Request;
				var body = await new StreamReader(request.Body).ReadToEndAsync();
				Reply reply;
				byte[] json = null;

				lock (_store)
				{
					var header = request.Headers.Authorization.FirstOrDefault() ?? string.Empty;
					var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
					var session = token != null && _store.Tokens.TryGetValue(token, out var s) ? s : default;

					var answer = resource != null && session.Resource != resource
						? Status(401)
						: handler(new Call { User = session.User, Request = request, Body = body });
					reply = answer as Reply ?? Ok;
					if (!(answer is Reply))
						json = JsonSerializer.SerializeToUtf8Bytes(answer, answer.GetType(), Json);
				}

				var response = context.Response;
				if (json != null && method == "GET")
				{
					var etag = "\"" + Convert.ToHexString(SHA256.HashData(json), 0, 16) + "\"";
					response.Headers.ETag = etag;
					if (request.Headers.IfNoneMatch.Contains(etag))
						reply = Status(304);
				}

				response.StatusCode = reply.Status;
				if (reply.Reason != null)
					response.Headers["x-reason"] = reply.Reason;
				if (json != null && reply.Status == 200)
				{
					response.ContentType = "application/json; charset=utf-8";
					await response.Body.WriteAsync(json);
				}
			});
		}

		/// <summary>Times the app sends without a zone are UTC, as the property names say.</summary>
		private static DateTime Utc(DateTime time) => time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time.ToUniversalTime();

		/// <summary>An error in the { ErrorCode, ErrorDesc } shape; a success leaves both out.</summary>
		private static object Error(int? code = null, string description = null) => new { ErrorCode = code, ErrorDesc = description };
	}
}
