/*
 * Fetches the floor display's configuration with a single GET request, returning display, layout,
 * polling and feature settings. After the body is read, OnResponseReady copies the call's entity
 * tag onto the response, so the returned config carries the tag that identifies that version of
 * it.
 */
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class FloorConfigQuery : AuthenticatedApiCall<FloorConfigQuery.ResponseModel>
    {
        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/cbfloor/config.ashx"));
        }

        protected override void OnResponseReady()
        {
            // Replaces any ETag from the body with the tag from this reply.
            Response.ETag = ETagOut;
        }

        #region Models

        public class ResponseModel
        {
            public string DeviceId { get; set; }
            public string Name { get; set; }
            public bool CanChangeArea { get; set; }
            public int DefaultAreaId { get; set; }
            public string LogoFileName { get; set; }
            public bool ShowRooms { get; set; }
            public bool ShowDesks { get; set; }
            public int DeskFloorplanPosX { get; set; }
            public int DeskFloorplanPosY { get; set; }
            public int DeskFloorplanPosSize { get; set; }
            public int RoomFloorplanPosX { get; set; }
            public int RoomFloorplanPosY { get; set; }
            public int RoomFloorplanPosSize { get; set; }
            /// <summary>
            /// Given in seconds, like AutoResetSecs. No lower bound is applied here.
            /// </summary>
            public int PollingRateSecs { get; set; }
            public int AutoResetSecs { get; set; }
            public bool NfcEnabled { get; set; }
            public bool NfcOnly { get; set; }
            public bool ShowOccupancy { get; set; }
            public bool CheckForUpdates { get; set; }
            public bool UseAssignedPinColourScheme { get; set; }
            public string ETag { get; set; }
        }

        #endregion
    }
}
