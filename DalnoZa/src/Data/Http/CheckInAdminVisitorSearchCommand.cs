/*
 * Runs an admin-side visitor search by surname and status id. It returns the matching visitors
 * together with their recorded question answers. The caller assigns Request, CreateRequestMessage
 * builds the POST from it, and ResponseModel is given to the base class as the result type.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInAdminVisitorSearchCommand : AuthenticatedApiCall<CheckInAdminVisitorSearchCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        /// <summary>
        /// Used for diagnostics; with Request null both values print empty, as "(VisitorSurname:,
        /// VisitorStatusId:)", so building it never throws.
        /// </summary>
        public override string DebugDescription => $"(VisitorSurname:{Request?.VisitorSurname}, VisitorStatusId:{Request?.VisitorStatusId})";

        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/adminvisitorsearch.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public string VisitorSurname { get; set; }
            public int VisitorStatusId { get; set; }
        }

        public class ResponseModel
        {
            /// <summary>
            /// AdminVisitors and VisitorAnswers are separate flat arrays; an answer is tied to its
            /// visitor only through the shared BookingVisitorId, so the caller has to join them.
            /// </summary>
            public AdminVisitorModel[] AdminVisitors { get; set; }

            public VisitorAnswerModel[] VisitorAnswers { get; set; }
        }

        public class AdminVisitorModel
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
            /// <summary>
            /// DueUtc is a non-nullable DateTime, so an absent field leaves DateTime's default
            /// value instead of null.
            /// </summary>
            public DateTime DueUtc { get; set; }
            public string HostName { get; set; }
            public string VisitorMobile { get; set; }
            public string VisitorVehicleReg { get; set; }
        }

        public class VisitorAnswerModel
        {
            public int BookingVisitorId { get; set; }
            public int QuestionId { get; set; }
            public string Question { get; set; }
            public int QuestionItemId { get; set; }
            public string QuestionItem { get; set; }
            public string Answer { get; set; }
            public bool IsFlagged { get; set; }
        }

        #endregion Models
    }
}
