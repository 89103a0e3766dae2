/*
 * Entity class for a desk: its place on an area's floor plan, its features and its check-in and
 * curtail minute settings, with links to its area, its NFC user row and its resources.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class Desk
    {
        /// <summary>
        /// The caller supplies this key; it is also the key of the desk's DeskNfcUser row.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Name { get; set; }
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Null once the desk is no longer in any area of the site.
        /// </summary>
        public int? AreaId { get; set; }
        /// <summary>
        /// When the area is deleted, DaldeVik cascades the delete to this desk.
        /// </summary>
        public Area Area { get; set; }

        public string ImageUrl { get; set; }
        public string Description { get; set; }
        public bool HasDisabledAccess { get; set; }
        public bool HasPC { get; set; }
        public bool HasNetwork { get; set; }
        public int FloorplanPosX { get; set; }
        public int FloorplanPosY { get; set; }
        public int FloorplanPosSize { get; set; }
        public bool RestrictedForUser { get; set; }
        /// <summary>
        /// Nullable minute settings, so a missing value is stored as NULL rather than 0.
        /// </summary>
        public int? EarlyCheckInMins { get; set; }
        public int? AutoCurtailMins { get; set; }
        public bool IsPermanent { get; set; }
        public string PopupMessage { get; set; }

        /// <summary>
        /// One-to-one row sharing this desk's Id; null when there is none or when it was not
        /// loaded.
        /// </summary>
        public DeskNfcUser NfcUser { get; set; }
        public IList<DeskResource> DeskResources { get; set; }
    }
}
