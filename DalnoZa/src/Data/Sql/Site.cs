/*
 * An entity row for a site: its id and name, flags for room, desk and parking service, an optional
 * site group, a one-to-one SiteDetail, and lists of areas, parking areas, service infos,
 * unavailability items and day allocations that belong to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// A site of the portal; its details are synced only while SyncDetails is set.
    /// </summary>
    public class Site
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Name { get; set; }
        public bool ServiceRoom { get; set; }
        public bool ServiceDesk { get; set; }
        public bool ServiceParking { get; set; }
        /// <summary>
        /// SyncBookings sets this to true on the site of each booking it merges, provided that site
        /// row is already stored.
        /// </summary>
        public bool SyncDetails { get; set; }

        /// <summary>
        /// Nullable, so a site may belong to no group.
        /// </summary>
        public int? SiteGroupId { get; set; }
        public SiteGroup SiteGroup { get; set; }

        public SiteDetail SiteDetail { get; set; }
        public IList<Area> Areas { get; set; }
        public IList<ParkingArea> ParkingAreas { get; set; }
        public IList<ServiceInfo> ServiceInfos { get; set; }
        public IList<Unavailability> UnavailabilityItems { get; set; }
        public IList<DayAllocation> DayAllocations { get; set; }
    }
}
