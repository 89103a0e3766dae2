/*
 * Cancels a booking by id with a POST request. Request must be set before the request message is
 * created, otherwise an exception is thrown.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
	public class BookingCancelCommand : AuthenticatedApiCall<BookingCancelCommand.ResponseModel>
	{
		public RequestModel Request { get; set; }

		protected override HttpRequestMessage CreateRequestMessage()
		{
			// A missing Request fails here, before any URI is built.
			if (Request == null)
				throw new Exception("'Request' is null");

			var uri = GetUri("dalnoza2/bookingcancel.ashx");

			return new HttpRequestMessage(HttpMethod.Post, uri)
			{
				Content = Request.ToStringContent()
			};
		}

		public class RequestModel
		{
			public int BookingId { get; set; }
		}

		public class ResponseModel
		{
			public bool Success { get; set; }
			public string ErrorSummary { get; set; }
		}
	}
}
