/*
 * Fetches the bookings for one site, service type and start date with a GET request. The optional
 * AreaId narrows the query.
 */
using System;
using System.Net.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
	public class AvailabilityQuery : AuthenticatedApiCall<AvailabilityQuery.ResponseModel>
	{
		protected override HttpRequestMessage CreateRequestMessage()
		{
			var cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
			var dateTimeFormat = cultureInfo.DateTimeFormat;

			// The parameters use invariant formatting and the same date pattern as the cache key.
			// areaid is added only when AreaId has a value.
			var qs = new HttpQSCollection
			{
				{"siteid", SiteId.ToString("D", cultureInfo)},
				{"serviceid", ServiceType.ToString("D")},
				{"startdateutc", StartDateUtc.ToString(dateTimeFormat.UniversalSortableDateTimePattern, dateTimeFormat)},
			};
			if (AreaId.HasValue)
				qs.Add("areaid", AreaId.Value.ToString("D", cultureInfo));

			var uri = GetUri("dalnoza2/availability.ashx?" + qs);
			
			return new HttpRequestMessage(HttpMethod.Get, uri);
		}

		public int SiteId { get; set; }
		public int? AreaId { get; set; }
		public ServiceType ServiceType { get; set; }
		public DateTime StartDateUtc { get; set; }

		public class ResponseModel
		{
			public int SiteId { get; set; }
			public ServiceType ServiceType { get; set; }
			public DateTime StartDateUtc { get; set; }
			public BookingModel[] Bookings { get; set; }
			public string ETag { get; set; }
		}
		public class BookingModel
		{
			public int Id { get; set; }
			public DateTime FromUtc { get; set; }
			public DateTime ToUtc { get; set; }
			public int EntityId { get; set; }
			public bool IsPrivate { get; set; }
			public int CreatedByUserId { get; set; }
		}

		/// <summary>
		/// Shows the request parameters. A null AreaId prints as empty.
		/// </summary>
		public override string DebugDescription => $"(site:{SiteId}, area:{AreaId}, service:{ServiceType.ToString()})";

		/// <summary>
		/// Copies the request parameters and the returned ETag onto the response, so a cached
		/// response records what it answers and can be revalidated later.
		/// </summary>
		protected override void OnResponseReady()
		{
			Response.SiteId = SiteId;
			Response.ServiceType = ServiceType;
			Response.StartDateUtc = StartDateUtc;
			Response.ETag = ETagOut;
		}
	}
}
