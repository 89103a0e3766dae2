/*
 * Stores a meeting-room screen's display, LED, check-in, polling and fault-reporting settings as a
 * row of the ScreenConfigs table, keyed by a string the application supplies.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DalnoZa.Data.Http;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The meeting-room screen's settings; the key is the device id, and only one row is kept.
    /// </summary>
    public class ScreenConfig
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string Id { get; set; }
        public string Name { get; set; }
        public ServiceType Service { get; set; }
        public string LogoFileName { get; set; }
        public bool UseCustomLogo { get; set; }
        public bool DisplayTodaysBookings { get; set; }
        public bool DisplayBookingTitle { get; set; }
        public LedActivationType LedActiviationType { get; set; }
        public int? EarlyCheckInMins { get; set; }
        public bool AmberNotCheckedInEnabled { get; set; }
        public int? AmberMinsBeforeMeetingStart { get; set; }
        public int? AmberMinsBeforeMeetingFinish { get; set; }
        public int? AutoCheckOutNoShowMins { get; set; }
        public bool NfcEnabled { get; set; }
        public bool CheckForUpdates { get; set; }
        public int PollingRateSecs { get; set; }
        public bool FaultReportingEnabled { get; set; }
        /// <summary>
        /// Added later as a nullable string, so older rows read null.
        /// </summary>
        public string CustomColour_IsUnavailable_Hex { get; set; }
        /// <summary>
        /// Nullable; older rows read null rather than a number of seconds.
        /// </summary>
        public int? ScreenExtendDelaySeconds { get; set; }
        /// <summary>
        /// Non-nullable; rows from before the column was added read false.
        /// </summary>
        public bool IsSynced { get; set; }
        public string ETag { get; set; }
    }
}
