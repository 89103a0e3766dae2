/*
 * Fetches the check-in device configuration with a GET that has no body. It returns one
 * ResponseModel holding the titles and texts, the switches for each step and the agreement,
 * question, visitor type, location and nationality lists. The model also holds the badge layout,
 * the timeout and the update check flag. After the response arrives, OnResponseReady copies the
 * base class's ETagOut onto the model, so the version tag is kept with the config itself. The
 * nested models are data shapes only; rules such as conditional question items arrive as flags and
 * values for the caller to apply.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInConfigQuery : AuthenticatedApiCall<CheckInConfigQuery.ResponseModel>
    {
        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/syvavel/config.ashx"));
        }

        /// <summary>
        /// Reads Response, so it relies on the base class having set Response before calling it.
        /// </summary>
        protected override void OnResponseReady()
        {
            Response.ETag = ETagOut;
        }

        #endregion Request Handling

        #region Models

        /// <summary>
        /// Steps are linked by name through PrevStep and NextStep, and DisplayOrder gives a sort
        /// key.
        /// </summary>
        public class StepModel
        {
            public int DisplayOrder { get; set; }
            public string Name { get; set; }
            public string PrevStep { get; set; }
            public string NextStep { get; set; }
        }

        public class AgreementModel
        {
            public int AgreementId { get; set; }
            public string Title { get; set; }
            public string Url { get; set; }
            public string AgreeText { get; set; }
            public bool AgreeToContinue { get; set; }
            public int DisplayOrder { get; set; }
        }

        /// <summary>
        /// Questions and their items come as separate flat lists, CheckInQuestions and
        /// CheckInQuestionItems; an item belongs to a question through its QuestionId.
        /// </summary>
        public class QuestionModel
        {
            public int QuestionId { get; set; }
            public string Number { get; set; }
            public string Question { get; set; }
            public bool DisplayQuestion { get; set; }
            public int Order { get; set; }
            public int AnswerTypeId { get; set; }
            public bool Mandatory { get; set; }
            /// <summary>
            /// FlaggedAnswer is held as a string whatever the AnswerTypeId.
            /// </summary>
            public string FlaggedAnswer { get; set; }
        }

        public class QuestionItemModel
        {
            public int QuestionItemId { get; set; }
            public int QuestionId { get; set; }
            public string Number { get; set; }
            public string Question { get; set; }
            public int Order { get; set; }
            public int AnswerTypeId { get; set; }
            public bool Mandatory { get; set; }
            /// <summary>
            /// Each conditional rule is a bool that turns it on plus a matching _Value string for
            /// the previous item's answer. For example, with OnlyEnabledIfPrevItemAnswerMatches
            /// true and a _Value of "Yes", the item is meant to be enabled only after a "Yes". The
            /// comparison itself is not done in this class.
            /// </summary>
            public bool OnlyEnabledIfPrevItemAnswerMatches { get; set; }
            public string OnlyEnabledIfPrevItemAnswerMatches_Value { get; set; }
            public bool MandatoryIfPrevItemAnswerMatches { get; set; }
            public string MandatoryIfPrevItemAnswerMatches_Value { get; set; }
            public string FlaggedAnswer { get; set; }
            public string PlaceholderText { get; set; }
        }

        public class VisitorTypesModel
        {
            public int TypeId { get; set; }
            public string Name { get; set; }
        }

        public class VisitorLocationsModel
        {
            public int VisitorLocationId { get; set; }
            public string VisitorLocationName { get; set; }
        }

        public class NationalityModel
        {
            public int NationalityId { get; set; }
            public string Nationality { get; set; }
            public int DisplayOrder { get; set; }
        }

        public class ResponseModel
        {
            public string DeviceId { get; set; }
            public string Name { get; set; }

            public string CheckInTitle { get; set; }
            public string CheckOutTitle { get; set; }

            public string ThemeName { get; set; }
            public bool UseNewDesign { get; set; }

            /// <summary>
            /// Obsolete members still take part in deserialization; the attribute only raises
            /// compiler warnings where code uses them.
            /// </summary>
            [Obsolete("New app uses theme to determine the logo")]
            public string Logo { get; set; }
            [Obsolete("New app uses theme to determine the background image")]
            public string BackgroundImage { get; set; }
            [Obsolete("New app uses theme to determine the background color")]
            public string BackgroundColor { get; set; }
            [Obsolete("New app uses theme to determine the text color")]
            public string TextColor { get; set; }

            public string HomeWelcomeText { get; set; }

            public bool CheckInEnabled { get; set; }
            public string CheckInText { get; set; }

            public bool CheckInSelfServiceEnabled { get; set; }
            public string CheckInSelfServiceText { get; set; }
            public bool CheckInSelfServiceHostSearchEnabled { get; set; }

            public bool CheckInQuestionsEnabled { get; set; }
            /// <summary>
            /// The group ids are nullable, so an absent group stays null instead of 0; whether the
            /// step is on is decided by the separate Enabled bool.
            /// </summary>
            public int? CheckInQuestionGroupId { get; set; }

            public bool CheckInAgreementEnabled { get; set; }
            public int? CheckInAgreementGroupId { get; set; }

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
            public int? CheckOutAgreementGroupId { get; set; }

            public bool CheckOutSignatureEnabled { get; set; }
            public string CheckOutSignatureText { get; set; }
            public string CheckOutCompletedText { get; set; }
            public string ReportToReceptionText { get; set; }

            public bool CheckInQrEnabled { get; set; }
            public bool CheckInBadgeAutoNumberEnabled { get; set; }

            public string BadgeHTML { get; set; }
            /// <summary>
            /// The badge preview sizes are optional; null means the response gave no size.
            /// </summary>
            public int? BadgePreviewWidthPixels { get; set; }
            public int? BadgePreviewHeightPixels { get; set; }

            /// <summary>
            /// TimeoutSeconds is non-nullable, so a missing field reads as 0.
            /// </summary>
            public int TimeoutSeconds { get; set; }

            public bool CheckForUpdates { get; set; }

            public AgreementModel[] CheckInAgreements { get; set; }
            public AgreementModel[] CheckOutAgreements { get; set; }

            public QuestionModel[] CheckInQuestions { get; set; }
            public QuestionItemModel[] CheckInQuestionItems { get; set; }

            public bool VisitorTypesEnabled { get; set; }
            public VisitorTypesModel[] CheckInVisitorTypes { get; set; }

            public bool VisitorLocationsEnabled { get; set; }
            public VisitorLocationsModel[] CheckInVisitorLocations { get; set; }
            public string CheckInVisitorLocationsCustomText { get; set; }
            public bool CheckInVisitorLocationsMandatory { get; set; }

            public bool CheckInAssistanceRequired { get; set; }
            public string CheckInAssistanceCompletedText { get; set; }
            public string WaitAtReceptionText { get; set; }

            /// <summary>
            /// Any value the body carries here is overwritten by OnResponseReady with ETagOut.
            /// </summary>
            public string ETag { get; set; }

            /// <summary>
            /// The self-service and reception flags for email, nationality and citizenship are
            /// independent bools, and a Mandatory flag exists only for the self-service variants.
            /// </summary>
            public bool CheckInSelfServiceEmailEnabled { get; set; }
            public bool CheckInSelfServiceEmailMandatory { get; set; }
            public bool CheckInSelfServiceNationalityEnabled { get; set; }
            public bool CheckInReceptionNationalityEnabled { get; set; }
            public bool CheckInSelfServiceNationalityMandatory { get; set; }
            public bool CheckInSelfServiceCitizenshipEnabled { get; set; }
            public bool CheckInReceptionCitizenshipEnabled { get; set; }
            public bool CheckInSelfServiceCitizenshipMandatory { get; set; }
            public NationalityModel[] CheckInNationalities { get; set; }
        }

        #endregion Models
    }
}
