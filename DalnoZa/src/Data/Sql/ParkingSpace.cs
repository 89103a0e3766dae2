/*
 * Describes one parking space with its access and charging flags, display order and booking rules,
 * optionally inside a ParkingArea.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class ParkingSpace
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Name { get; set; }
        public bool HasDisabledAccess { get; set; }
        public bool HasElectricCharging { get; set; }
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Nullable, so a space can exist with no area.
        /// </summary>
        public int? ParkingAreaId { get; set; }
        public ParkingArea ParkingArea { get; set; }

        public bool RestrictedForUser { get; set; }
        public int? EarlyCheckInMins { get; set; }
        public string PopupMessage { get; set; }
    }
}
