/*
 * Checks out of a booking by id with a POST request. Request must be set first. The response
 * reports failure through ErrorCode and ErrorDesc.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
	public class BookingCheckOutCommand : AuthenticatedApiCall<BookingCheckOutCommand.ResponseModel>
	{
		public RequestModel Request { get; set; }

		protected override HttpRequestMessage CreateRequestMessage()
		{
			// A missing Request fails here, before any URI is built.
			if (Request == null)
				throw new Exception("'Request' is null");

			var uri = GetUri("dalnoza2/BookingCheckOut.ashx");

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
			public int? ErrorCode { get; set; }
			public string ErrorDesc { get; set; }
		}
	}
}
