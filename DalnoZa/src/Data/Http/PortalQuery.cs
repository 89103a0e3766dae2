/*
 * Builds a GET to dalnoza2/portal.ashx, and the reply maps onto ResponseModel. Its nested classes
 * hold the portal, its site groups and sites, and the lookup lists for divisions, colours, time
 * zones, currencies, resource types and booking types.
 */
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Fetches the signed-in user's portal with its site groups, sites and the lookup lists the
    /// bookings use; the whole answer shares one ETag.
    /// </summary>
    public class PortalQuery : AuthenticatedApiCall<PortalQuery.ResponseModel>
    {
        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/portal.ashx"));
        }

        public class ResponseModel
        {
            /// <summary>
            /// This is PortalQuery.PortalModel, not the one in GetPortalListCommand, which carries
            /// IsDefault instead of Style.
            /// </summary>
            public PortalModel Portal { get; set; }
            public SiteGroupModel[] SiteGroups { get; set; }
            public SiteModel[] Sites { get; set; }
            public DivisionModel[] Divisions { get; set; }
            public ColorModel[] Colors { get; set; }
            public TimeZoneModel[] TimeZones { get; set; }
            public CurrencyModel[] Currencies { get; set; }
            /// <summary>
            /// ResourceType is the class name here, without the Model suffix the other nested
            /// classes use.
            /// </summary>
            public ResourceType[] ResourceTypes { get; set; }
            public BookingTypeModel[] BookingTypes { get; set; }
        }

        public class PortalModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Style { get; set; }
        }

        /// <summary>
        /// Sites point to their group by SiteGroupId and groups to the portal by PortalId, so the
        /// hierarchy is rebuilt by matching IDs.
        /// </summary>
        public class SiteGroupModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int PortalId { get; set; }
        }

        public class SiteModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int SiteGroupId { get; set; }
            /// <summary>
            /// There is one flag per service, so a site can offer several services or none.
            /// </summary>
            public bool Service_Room { get; set; }
            public bool Service_Desk { get; set; }
            public bool Service_Parking { get; set; }
        }

        public class DivisionModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Color is a hex value such as "#FF0000" or a colour name such as "Red".
        /// </summary>
        public class ColorModel
        {
            public int Id { get; set; }
            /// <summary>
            /// Colours, resource types and booking types each carry a DisplayOrder to sort by.
            /// </summary>
            public int DisplayOrder { get; set; }
            public string Description { get; set; }
            public string Color { get; set; }
        }

        public class TimeZoneModel
        {
            public int Id { get; set; }
            /// <summary>
            /// An IANA zone name such as "Europe/London", not a Windows zone ID.
            /// </summary>
            public string IanaName { get; set; }
        }

        public class CurrencyModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            /// <summary>
            /// Kept separate from Code, e.g. "EUR" and "€".
            /// </summary>
            public string Symbol { get; set; }
        }

        public class ResourceType
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int DisplayOrder { get; set; }
        }

        /// <summary>
        /// A null or 0 SiteId makes the type available on every site.
        /// </summary>
        public class BookingTypeModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int? SiteId { get; set; }
            public bool IsDefault { get; set; }
            public int DisplayOrder { get; set; }
        }
    }
}
