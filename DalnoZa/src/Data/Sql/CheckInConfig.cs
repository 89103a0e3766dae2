/*
 * Entity class for the check-in kiosk's settings, one row keyed by the device id that the caller
 * sets. Most features come as a boolean Enabled flag stored beside the titles, texts or group ids
 * that go with it, and each is its own column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The check-in kiosk's settings; the key is the device id, and only one row is kept.
    /// </summary>
    public class CheckInConfig
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means the database never makes this key, so every insert
        /// must set it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string Id { get; set; }
        public string Name { get; set; }
        public string CheckInTitle { get; set; }
        public string CheckOutTitle { get; set; }
        public string ThemeName { get; set; }
        public bool UseNewDesign { get; set; }
        public string Logo { get; set; }
        public string BackgroundImage { get; set; }
        public string BackgroundColor { get; set; }
        public string TextColor { get; set; }
        public string HomeWelcomeText { get; set; }
        public bool CheckInEnabled { get; set; }
        public string CheckInText { get; set; }
        public bool CheckInSelfServiceEnabled { get; set; }
        public string CheckInSelfServiceText { get; set; }
        public bool CheckInSelfServiceHostSearchEnabled { get; set; }
        public bool CheckInQuestionsEnabled { get; set; }
        /// <summary>
        /// Nullable, so the row can hold no question group while the flag above holds its own
        /// value.
        /// </summary>
        public int? CheckInQuestionGroupID { get; set; }
        public bool CheckInAgreementEnabled { get; set; }
        /// <summary>
        /// Nullable like the question group id, and stored apart from CheckInAgreementEnabled.
        /// </summary>
        public int? CheckInAgreementGroupID { get; set; }
        public bool CheckInVehicleRegEnabled { get; set; }
        public bool CheckInPhotoEnabled { get; set; }
        public bool CheckInManualBadgeNoEnabled { get; set; }
        public bool CheckInSignatureEnabled { get; set; }
        public string CheckInSignatureText { get; set; }
        public bool CheckInBadgePrintEnabled { get; set; }
        public string CheckInCompletedText { get; set; }
        public bool CheckOutEnabled { get; set; }
        public string CheckOutText { get; set; }
        public bool CheckOutBadgeReturnEnabled { get; set; }
        public string CheckOutBadgeReturnTitle { get; set; }
        public string CheckOutBadgeReturnText { get; set; }
        public string CheckOutBadgeReturnInstructions { get; set; }
        public bool CheckOutAgreementEnabled { get; set; }
        /// <summary>
        /// The check-out agreement group is a separate nullable column from the check-in one.
        /// </summary>
        public int? CheckOutAgreementGroupID { get; set; }
        public bool CheckOutSignatureEnabled { get; set; }
        public string CheckOutSignatureText { get; set; }
        public string CheckOutCompletedText { get; set; }
        public string ReportToReceptionText { get; set; }
        public string BadgeHTML { get; set; }
        /// <summary>
        /// Nullable pixel sizes, so an unset preview is stored as NULL rather than 0.
        /// </summary>
        public int? BadgePreviewWidthPixels { get; set; }
        public int? BadgePreviewHeightPixels { get; set; }
        /// <summary>
        /// Non-nullable, so a row saved without a timeout stores 0.
        /// </summary>
        public int TimeoutSeconds { get; set; }
        public bool CheckForUpdates { get; set; }
        public bool VisitorLocationsEnabled { get; set; }
        public string VisitorLocationsCustomText { get; set; }
        public bool VisitorLocationsMandatory { get; set; }
        public bool VisitorTypesEnabled { get; set; }
        public bool CheckInAssistanceRequired { get; set; }
        public string CheckInAssistanceCompletedText { get; set; }
        public string WaitAtReceptionText { get; set; }
        public string ETag { get; set; }
        public bool CheckInQrEnabled { get; set; }
        public bool CheckInBadgeAutoNumberEnabled { get; set; }
        public bool CheckInSelfServiceEmailEnabled { get; set; }
        /// <summary>
        /// Each Mandatory flag is a separate column from its Enabled flag; nothing in this class
        /// ties one to the other.
        /// </summary>
        public bool CheckInSelfServiceEmailMandatory { get; set; }
        public bool CheckInSelfServiceNationalityEnabled { get; set; }
        public bool CheckInSelfServiceNationalityMandatory { get; set; }
        public bool CheckInReceptionNationalityEnabled { get; set; }
        public bool CheckInSelfServiceCitizenshipEnabled { get; set; }
        public bool CheckInSelfServiceCitizenshipMandatory { get; set; }
        public bool CheckInReceptionCitizenshipEnabled { get; set; }
    }
}
