/*
 * Entity recording a date range during which one room, desk or parking space at a site is
 * unavailable, with a helper that turns numeric entity type ids into ServiceType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
	public class Unavailability
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

		public int SiteId { get; set; }
		public Site Site { get; set; }

        // E.g., CounterID or EntityID
        public int EntityId { get; set; }

		// E.g., Room, Desk or Car Park
		public ServiceType ServiceType { get; set; }

        /// <summary>
        /// Both bounds are full DateTime values, and this class strips no time component.
        /// </summary>
        public DateTime From_DateOnly { get; set; }
        public DateTime To_DateOnly { get; set; }

        public bool Is_Covid { get; set; }

        public int AssignmentID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Maps 7 to Room, 8 to Desk and 31 to ParkingSpace, and throws a plain Exception for any
        /// other value instead of returning a default.
        /// </summary>
        public static ServiceType EntityTypeIdToServiceType(int entityTypeId)
        {
            switch (entityTypeId)
            {
                case 7: return ServiceType.Room;
                case 8: return ServiceType.Desk;
                case 31: return ServiceType.ParkingSpace;
                default: throw new Exception("Unexpected value for entityTypeId");

            }
        }
    }
}
