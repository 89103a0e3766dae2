/*
 * Posts an assistance request with no body and no modeled response, so no Request needs setting
 * before it runs.
 */
using Newtonsoft.Json;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInAssistanceRequestCommand : AuthenticatedApiCall
    {
        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/assistancerequest.ashx"));
        }
    }
}
