/*
 * Posts a QR code string and gets back the visitors it matches. The response can hold several
 * visitors, each with the same fields as a visitor search result. Request must be assigned before
 * the call runs, or CreateRequestMessage throws.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInQRCodeCommand : AuthenticatedApiCall<CheckInQRCodeCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        /// <summary>
        /// With Request null the debug text is "(QrCode:)"; otherwise the code is shown exactly as
        /// given.
        /// </summary>
        public override string DebugDescription => "(QrCode:" + Request?.QrCode + ")";

        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/CheckInQrCode.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public string QrCode { get; set; }
        }

        public class ResponseModel
        {
            /// <summary>
            /// Visitors is an array, so one code may match zero, one or many visitors; an absent
            /// field leaves it null, not empty.
            /// </summary>
            public VisitorModel[] Visitors { get; set; }
        }

        public class VisitorModel
        {
            public int BookingVisitorId { get; set; }
            public int VisitorId { get; set; }
            public string VisitorFirstname { get; set; }
            public string VisitorSurname { get; set; }
            public string VisitorCompany { get; set; }
            public string VisitorType { get; set; }
            public int VisitorTypeID { get; set; }
            public string VisitorLocation { get; set; }
            public int VisitorLocationID { get; set; }
            public DateTime DueUtc { get; set; }
            public string HostName { get; set; }
            public string VisitorMobile { get; set; }
            public string VisitorVehicleReg { get; set; }
        }

        #endregion Models
    }
}
