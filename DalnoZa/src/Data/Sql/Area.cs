/*
 * Entity for an area that groups desks and rooms, with a display order, two floor-plan URLs, an
 * optional site and a flag that restricts it for users.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class Area
    {
        /// <summary>
        /// The database does not generate this key, so each Id must be set before the row is added.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Name { get; set; }
        public int DisplayOrder { get; set; }
        public string RoomFloorPlanUrl { get; set; }
        public string DeskFloorPlanUrl { get; set; }
        public int? SiteId { get; set; }
        public Site Site { get; set; }
        public bool RestrictedForUser { get; set; }

        public IList<Desk> Desks { get; set; }
        public IList<Room> Rooms { get; set; }
    }
}
