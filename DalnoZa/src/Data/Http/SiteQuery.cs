/*
 * Builds a GET request for one site and describes the shape of its reply. CreateRequestMessage
 * turns SiteId, IncludeRestricted and the optional LastUpdateTime into query-string values on the
 * dalnoza2/site.ashx path, so all three must be set before the request is created. The nested
 * ResponseModel and its model classes give the typed result of this AuthenticatedApiCall. The
 * reply holds site settings, the site's areas, rooms, desks and parking, service hours, resources,
 * unavailability spans and weekday allocations, linked to each other only through integer ids.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Net.Http;
using DalnoZa.Data;
using DalnoZa.Utilities;


namespace DalnoZa.Data.Http
{
    /// <summary>
    /// The generic argument ties this call's result type to the nested ResponseModel; this class
    /// itself supplies only the request and the debug text.
    /// </summary>
    public class SiteQuery : AuthenticatedApiCall<SiteQuery.ResponseModel>
    {
        public int SiteId { get; set; }
        /// <summary>
        /// Defaults to true, so a query that never sets it sends restricted=1; false sends 0.
        /// </summary>
        public bool IncludeRestricted { get; set; } = true;
        /// <summary>
        /// When null, strTime in CreateRequestMessage is null too, and the lastUpdateTime entry is
        /// added with a null value.
        /// </summary>
        public DateTime? LastUpdateTime { get; set; }

        /// <summary>
        /// Shows only the site id, e.g. SiteId 42 gives "(site:42)"; the other query values are
        /// left out.
        /// </summary>
        public override string DebugDescription => "(site:" + SiteId.ToString() + ")";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // The invariant culture keeps digits and calendar independent of the user's locale. T
            // and Z are literal letters, and the escaped colons stay colons whatever the culture's
            // time separator. Hours, minutes and seconds are written as stored, e.g. 9:05:30
            // becomes the time part T09:05:30Z.
            var strTime = LastUpdateTime?.ToString("yyyy-MM-ddTHH\\:mm\\:ssZ", CultureInfo.InvariantCulture);

            // Keys are sent exactly as written here. The boolean goes out as the string 1 or 0
            // rather than true or false, while SiteId is passed as an int.
            var query = new HttpQSCollection
            {
                { "siteid", SiteId },
                { "restricted", IncludeRestricted ? "1" : "0" },
                { "lastUpdateTime", strTime }
            };

            // The query text is appended after a literal ?, so HttpQSCollection.ToString has to
            // yield the pairs without a leading ?; the relative path then goes through GetUri.
            var uri = GetUri("dalnoza2/site.ashx?" + query.ToString());

            // A plain GET: no body or headers are set in this method.
            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        /// <summary>
        /// None of these arrays has an initializer, so any list the reply does not fill stays null
        /// rather than empty.
        /// </summary>
        public class ResponseModel
        {
            /// <summary>
            /// A single object, not an array; it carries the site's ids, the server's
            /// LastUpdateTime and the Setting_ flags.
            /// </summary>
            public SiteDetailModel SiteDetail { get; set; }

            public AreaModel[] Areas { get; set; }

            public RoomModel[] Rooms { get; set; }

            public DeskModel[] Desks { get; set; }

            public ParkingAreaModel[] ParkingAreas { get; set; }

            public ParkingSpaceModel[] ParkingSpaces { get; set; }

            public ServiceInfoModel[] ServiceInfos { get; set; }

            /// <summary>
            /// Room and desk resources share the Resource shape and are told apart only by which
            /// array holds them.
            /// </summary>
            public Resource[] RoomResources { get; set; }

            public Resource[] DeskResources { get; set; }

            public UnavailabilityModel[] UnavailablityItems { get; set; }

            public DayAllocationModel[] DayAllocations { get; set; }
        }

        /// <summary>
        /// No attributes rename these properties, so under name-based JSON mapping each property
        /// name is the key read from the reply. Renaming one leaves it at its default (false, 0 or
        /// null).
        /// </summary>
        public class SiteDetailModel
        {
            public int Id { get; set; }

            public int CurrencyId { get; set; }

            public int TimeZoneId { get; set; }

            public string TeamsUserIsPartOf { get; set; }

            /// <summary>
            /// Non-nullable here, unlike the request's LastUpdateTime, so an unset value is
            /// default(DateTime), i.e. DateTime.MinValue, not null.
            /// </summary>
            public DateTime LastUpdateTime { get; set; }

            public bool Setting_RoomAttendeesDefaultToOne { get; set; }

            /// <summary>
            /// Cost code and division flags come in Display/Mandatory pairs for rooms, desks and
            /// parking. Each flag is independent, so nothing here stops Mandatory being true while
            /// Display is false.
            /// </summary>
            public bool Setting_CostCodeDisplayRooms { get; set; }

            public bool Setting_CostCodeMandatoryRooms { get; set; }

            public bool Setting_CostCodeDisplayDesks { get; set; }

            public bool Setting_CostCodeMandatoryDesks { get; set; }

            public bool Setting_CostCodeDisplayParking { get; set; }

            public bool Setting_CostCodeMandatoryParking { get; set; }

            public string Setting_CostCodeText { get; set; }

            /// <summary>
            /// Project code and booking type have a single Display/Mandatory pair each, not one per
            /// rooms, desks and parking.
            /// </summary>
            public bool Setting_ProjectCodeDisplay { get; set; }

            public bool Setting_ProjectCodeMandatory { get; set; }

            public bool Setting_DivisionDisplayRooms { get; set; }

            public bool Setting_DivisionMandatoryRooms { get; set; }

            public bool Setting_DivisionDisplayDesks { get; set; }

            public bool Setting_DivisionMandatoryDesks { get; set; }

            public bool Setting_DivisionDisplayParking { get; set; }

            public bool Setting_DivisionMandatoryParking { get; set; }

            public bool Setting_BookingTypeDisplay { get; set; }

            public bool Setting_BookingTypeMandatory { get; set; }

            public bool Setting_MeetingTitleMandatory { get; set; }

            public bool Setting_ManualColorBands { get; set; }

            public bool Setting_VehicleRegMandatory { get; set; }

            public bool Setting_VehicleRegDisable { get; set; }

            public bool Setting_VehicleMakeDisable { get; set; }

            public bool Setting_VehicleModelDisable { get; set; }

            public bool Setting_ShowDisabledRooms { get; set; }

            public bool Setting_ShowDisabledDesks { get; set; }

            public bool Setting_ShowDisabledParkingSpaces { get; set; }

            public bool Setting_ShowElectricCharging { get; set; }

            public bool Setting_HidePrivate { get; set; }

            public bool Setting_ShowQrCode { get; set; }

            public bool Setting_DeskAssignmentEnabled { get; set; }

            /// <summary>
            /// Plain ints with no unit in the type; an unset value is 0.
            /// </summary>
            public int Setting_RoomSuggestedBookingLength{ get; set; } 
            public int Setting_DeskSuggestedBookingLength{ get; set; } 
            /// <summary>
            /// Two independent flags. Both can be true, or both false, at once; the type does not
            /// choose between them.
            /// </summary>
            public bool Setting_DesksRestrictToHalfDays{ get; set; } 
            public bool Setting_DesksRestrictToFullDays{ get; set; }


            public bool Setting_MobileQRCheckInOnly { get; set; }
            public bool Setting_ServiceNowEnabled { get; set; }
            public bool Setting_AutoCreateTeamsMeetings { get; set; }
            public bool Setting_CreateTeamsMeetings { get; set; }

            public bool Setting_AssignedPinColourScheme { get; set; }
        }

        /// <summary>
        /// Rooms and desks refer to an area through AreaId. Nothing here checks that an area with
        /// that Id exists in Areas.
        /// </summary>
        public class AreaModel
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public int DisplayOrder { get; set; }

            /// <summary>
            /// Each area keeps separate room and desk floor plan images, stored as URL strings.
            /// </summary>
            public string RoomFloorPlanUrl { get; set; }

            public string DeskFloorPlanUrl { get; set; }

            /// <summary>
            /// RestrictedForUser appears on areas, rooms, desks, parking areas and parking spaces.
            /// It is a separate value from the request's IncludeRestricted flag.
            /// </summary>
            public bool RestrictedForUser { get; set; }
        }

        public class RoomModel
        {
            public int Id { get; set; }

            public int AreaId { get; set; }

            public string Name { get; set; }

            public int DisplayOrder { get; set; }

            public int Capacity { get; set; }

            public bool HasDisabledAccess { get; set; }

            public bool HasProjector { get; set; }
            public bool HasVideoConference { get; set; }

            public string ImageUrl { get; set; }

            public string Description { get; set; }

            /// <summary>
            /// Floor plan position and size are whole numbers; the type says nothing about unit or
            /// origin.
            /// </summary>
            public int FloorplanPosX { get; set; }

            public int FloorplanPosY { get; set; }

            public int FloorplanPosSize { get; set; }

            public bool RestrictedForUser { get; set; }

            /// <summary>
            /// Nullable, so a missing value stays null and can be told apart from 0. The plain-int
            /// EarlyCheckInMins on ParkingSpaceModel cannot make that distinction.
            /// </summary>
            public int? EarlyCheckInMins { get; set; }

            public int? AutoCurtailMins { get; set; }

            public bool IsPermanent { get; set; }

            public string PopupMessage { get; set; }
        }

        public class DeskModel
        {
            public int Id { get; set; }

            public int AreaId { get; set; }

            public string Name { get; set; }

            public int DisplayOrder { get; set; }

            public bool HasDisabledAccess { get; set; }

            public bool HasPC { get; set; }

            public bool HasNetwork { get; set; }

            public string ImageUrl { get; set; }

            public string Description { get; set; }

            public int FloorplanPosX { get; set; }

            public int FloorplanPosY { get; set; }

            public int FloorplanPosSize { get; set; }

            public bool RestrictedForUser { get; set; }

            public int? EarlyCheckInMins { get; set; }

            public int? AutoCurtailMins { get; set; }

            public bool IsPermanent { get; set; }

            public string PopupMessage { get; set; }
        }

        public class ParkingAreaModel
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public int DisplayOrder { get; set; }

            public bool RestrictedForUser { get; set; }
        }

        /// <summary>
        /// Parking spaces link to ParkingAreas through ParkingAreaId, not to Areas through AreaId
        /// as rooms and desks do.
        /// </summary>
        public class ParkingSpaceModel
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public bool HasDisabledAccess { get; set; }

            public bool HasElectricCharging { get; set; }

            public int DisplayOrder { get; set; }

            public int ParkingAreaId { get; set; }

            public bool RestrictedForUser { get; set; }

            public bool IsPermanent { get; set; }

            /// <summary>
            /// A plain int, so an absent value reads as 0, unlike the nullable field of the same
            /// name on rooms and desks.
            /// </summary>
            public int EarlyCheckInMins { get; set; }

            public string PopupMessage { get; set; }
        }


        public class Resource
        {
            public int Id { get; set; }

            public int ResourceTypeId { get; set; }

            public int EntityId { get; set; }

            public string Detail { get; set; }
        }

        /// <summary>
        /// For each weekday there is a flag plus Start and End TimeSpans, e.g. 9:00 is stored as
        /// nine hours. The type neither requires End to be after Start nor clears the times on days
        /// whose flag is false.
        /// </summary>
        public class ServiceInfoModel
        {
            public int ServiceId { get; set; }


            public bool Monday { get; set; }

            public TimeSpan MondayStart { get; set; }

            public TimeSpan MondayEnd { get; set; }


            public bool Tuesday { get; set; }

            public TimeSpan TuesdayStart { get; set; }

            public TimeSpan TuesdayEnd { get; set; }


            public bool Wednesday { get; set; }

            public TimeSpan WednesdayStart { get; set; }

            public TimeSpan WednesdayEnd { get; set; }


            public bool Thursday { get; set; }

            public TimeSpan ThursdayStart { get; set; }

            public TimeSpan ThursdayEnd { get; set; }


            public bool Friday { get; set; }

            public TimeSpan FridayStart { get; set; }

            public TimeSpan FridayEnd { get; set; }


            public bool Saturday { get; set; }

            public TimeSpan SaturdayStart { get; set; }

            public TimeSpan SaturdayEnd { get; set; }


            public bool Sunday { get; set; }

            public TimeSpan SundayStart { get; set; }

            public TimeSpan SundayEnd { get; set; }


            /// <summary>
            /// Minimum notice is split into MinNoticeTime and MinNoticeDays, and maximum notice
            /// into a type id plus a value; these types state no units.
            /// </summary>
            public int MinNoticeTime { get; set; }
            public int MinNoticeDays { get; set; }
            public int MaxNoticePeriodTypeId { get; set; }
            public int MaxNoticeValue { get; set; }

            public int SlotMins { get; set; }
            /// <summary>
            /// Months, weeks and days stay separate counts; a single TimeSpan could not express
            /// months, which vary in length.
            /// </summary>
            public bool UseCustomMaxNoticePeriod { get; set; }
            public int CustomMaxNoticePeriodMonths { get; set; }
            public int CustomMaxNoticePeriodWeeks { get; set; }
            public int CustomMaxNoticePeriodDays { get; set; }
        }

        /// <summary>
        /// From_DateOnly and To_DateOnly are full DateTime values; the type does not strip their
        /// time part.
        /// </summary>
        public class UnavailabilityModel
        {
            public int Id { get; set; }
            public int EntityId { get; set; }
            public int EntityTypeId { get; set; }
            public DateTime From_DateOnly { get; set; }
            public DateTime To_DateOnly { get; set; }
            public bool Is_Covid { get; set; }
            public int AssignmentID { get; set; }
        }

        /// <summary>
        /// ID is a string, unlike the int ids elsewhere in this reply. The weekday flags are
        /// independent bools, so any combination, including none, can be represented.
        /// </summary>
        public class DayAllocationModel
        {
            public string ID { get; set; }
            public int SiteID { get; set; }
            public int ServiceID { get; set; }
            public int EntityID { get; set; }
            public int AllocationTypeID { get; set; }
            public int AllocationID { get; set; }
            public bool Monday { get; set; }
            public bool Tuesday { get; set; }
            public bool Wednesday { get; set; }
            public bool Thursday { get; set; }
            public bool Friday { get; set; }
            public bool Saturday { get; set; }
            public bool Sunday { get; set; }
        }
    }
}
