using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
	/// <summary>
	/// Unavailability period for an entity, stored without a site link.
	/// </summary>
	public class UnavailabilityNfcUser
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        // E.g., Counter ID or Entity ID
        public int EntityId { get; set; }

		// E.g., Room, Desk, car park
		public ServiceType ServiceType { get; set; }

		/// <summary>
		/// Only the date parts of From and To are meant to be used.
		/// </summary>
		public  DateTime From_DateOnly { get; set; }
		public DateTime To_DateOnly { get; set; }
	}
}
