/*
 * Groups parking spaces under an optional site. By EF Core convention, ParkingSpaces pairs with
 * ParkingSpace.ParkingArea through ParkingAreaId, and the id comes from the application.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class ParkingArea
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Name { get; set; }
        public int DisplayOrder { get; set; }
        public bool RestrictedForUser { get; set; }

        public int? SiteId { get; set; }
        public Site Site { get; set; }

        public IList<ParkingSpace> ParkingSpaces { get; set; }
    }
}
