/*
 * Posts an approval request that describes a visitor by first name, surname and company, together
 * with the host user id. It also sends photo and signature as Base64 strings and the question and
 * agreement answers. No response body is modeled, and Request must be assigned before the call
 * runs.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInApprovalRequestCommand : AuthenticatedApiCall
    {
        public RequestModel Request { get; set; }

        #region Request Handling

        /// <summary>
        /// Throws when Request is unset, so it must be assigned before the message is built.
        /// </summary>
        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/approvalrequest.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            /// <summary>
            /// Unlike the activity-save model, this one names the visitor and host directly and
            /// carries no BookingVisitorId.
            /// </summary>
            public bool IsCheckIn { get; set; }
            public string VisitorFirstname { get; set; }
            public string VisitorSurname { get; set; }
            public string VisitorCompany { get; set; }
            public int HostUserId { get; set; }
            public string PhotoBase64 { get; set; }
            public string VisitorSignatureBase64 { get; set; }
            public QuestionAnswerModel[] QuestionAnswers { get; set; }
            public AgreementAnswerModel[] AgreementAnswers { get; set; }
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
