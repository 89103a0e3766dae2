/*
 * Posts a visitor's check-in or check-out record to the activity-save endpoint. The record holds
 * approval status, booking visitor id, photo and signatures as Base64 strings, question and
 * agreement answers, vehicle registration, badge number and visitor type. The caller sets Request
 * before the call runs; the non-generic base means no response body is modeled here.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInActivitySaveCommand : AuthenticatedApiCall
    {
        public RequestModel Request { get; set; }

        #region Request Handling

        /// <summary>
        /// Throws when Request is unset, so the model must be assigned before the message is built.
        /// </summary>
        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/activitysave.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public int ApprovalStatusId { get; set; }
            public int BookingVisitorId { get; set; }
            public bool IsCheckIn { get; set; }
            public string PhotoBase64 { get; set; }
            public string VisitorSignatureBase64 { get; set; }
            public string ReceptionSignatureBase64 { get; set; }
            /// <summary>
            /// These nested answer classes are separate types from the same-named classes in
            /// CheckInApprovalRequestCommand, even though their fields match.
            /// </summary>
            public QuestionAnswerModel[] QuestionAnswers { get; set; }
            public AgreementAnswerModel[] AgreementAnswers { get; set; }
            public string VehicleReg { get; set; }
            public string ManualBadgeNo { get; set; }
            public int VisitorTypeID { get; set; }
        }

        public class QuestionAnswerModel
        {
            public int QuestionId { get; set; }
            public int QuestionItemId { get; set; }
            public string Answer { get; set; }
        }

        public class AgreementAnswerModel
        {
            public int AgreementId { get; set; }
            public string Agreed { get; set; }
        }

        #endregion Models
    }
}
