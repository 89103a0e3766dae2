/*
 * Describes one bookable room with its capacity, facilities, floorplan marker position and booking
 * rules, linked to its Area, its resources and an optional RoomNfcUser.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class Room
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Name { get; set; }
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Null once the room is no longer in any area of the site.
        /// </summary>
        public int? AreaId { get; set; }
        public Area Area { get; set; }

        public bool HasDisabledAccess { get; set; }
        public bool HasProjector { get; set; }
        public bool HasVideoConference { get; set; }
        public int Capacity { get; set; }
        public string ImageUrl { get; set; }
        public string Description { get; set; }
        public int FloorplanPosX { get; set; }
        public int FloorplanPosY { get; set; }
        public int FloorplanPosSize { get; set; }
        public bool RestrictedForUser { get; set; }
        public int? EarlyCheckInMins { get; set; }
        public int? AutoCurtailMins { get; set; }
        public string PopupMessage { get; set; }

        /// <summary>
        /// RoomNfcUser uses the room's Id as both its key and its foreign key, so there is at most
        /// one per room.
        /// </summary>
        public RoomNfcUser NfcUser { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null unless EF Core loads it.
        /// </summary>
        public IList<RoomResource> RoomResources { get; set; }
    }
}
