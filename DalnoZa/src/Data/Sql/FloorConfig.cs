/*
 * Entity class for the floor display's settings, one row keyed by a device id that the caller
 * sets. It holds the default area and whether it may change, which of rooms and desks to show, the
 * floor-plan pin positions and sizes, timings in seconds, and the NFC switches.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The floor display's settings; the key is the device id, and only one row is kept.
    /// </summary>
    public class FloorConfig
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string Id { get; set; }
        public string Name { get; set; }
        public bool CanChangeArea { get; set; }
        /// <summary>
        /// Non-nullable, so a row without a chosen default area stores 0.
        /// </summary>
        public int DefaultAreaId { get; set; }
        public string LogoFileName { get; set; }
        public bool ShowRooms { get; set; }
        public bool ShowDesks { get; set; }
        /// <summary>
        /// Desk and room pins each get their own position and size columns.
        /// </summary>
        public int DeskFloorplanPosX { get; set; }
        public int DeskFloorplanPosY { get; set; }
        public int DeskFloorplanPosSize { get; set; }
        public int RoomFloorplanPosX { get; set; }
        public int RoomFloorplanPosY { get; set; }
        public int RoomFloorplanPosSize { get; set; }
        /// <summary>
        /// Seconds. ScreenApiPollingService reads ScreenConfig's rate, not this one.
        /// </summary>
        public int PollingRateSecs { get; set; }
        public int AutoResetSecs { get; set; }
        public bool NfcEnabled { get; set; }
        /// <summary>
        /// Stored independently of NfcEnabled; nothing in this class ties the two.
        /// </summary>
        public bool NfcOnly { get; set; }
        public bool ShowOccupancy { get; set; }
        public bool CheckForUpdates { get; set; }
        public bool UseAssignedPinColourScheme { get; set; }
        public string ETag { get; set; }
    }
}
