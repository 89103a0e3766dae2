namespace DalnoZa.Resources {
    
    
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings_es {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings_es() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DalnoZa.Resources.Strings.es", typeof(Strings_es).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string About_AppLabel {
            get {
                return ResourceManager.GetString("About_AppLabel", resourceCulture);
            }
        }
        
        public static string About_DeviceIdLabel {
            get {
                return ResourceManager.GetString("About_DeviceIdLabel", resourceCulture);
            }
        }
        
        public static string About_DeviceNameLabel {
            get {
                return ResourceManager.GetString("About_DeviceNameLabel", resourceCulture);
            }
        }
        
        public static string About_DiagnosticInfo_Hide {
            get {
                return ResourceManager.GetString("About_DiagnosticInfo_Hide", resourceCulture);
            }
        }
        
        public static string About_DiagnosticInfo_Show {
            get {
                return ResourceManager.GetString("About_DiagnosticInfo_Show", resourceCulture);
            }
        }
        
        public static string About_DiagnosticInfoLabel {
            get {
                return ResourceManager.GetString("About_DiagnosticInfoLabel", resourceCulture);
            }
        }
        
        public static string About_EnvironmentLabel {
            get {
                return ResourceManager.GetString("About_EnvironmentLabel", resourceCulture);
            }
        }
        
        public static string About_Title {
            get {
                return ResourceManager.GetString("About_Title", resourceCulture);
            }
        }
        
        public static string About_UpdateAvailable {
            get {
                return ResourceManager.GetString("About_UpdateAvailable", resourceCulture);
            }
        }
        
        public static string About_VersionLabel {
            get {
                return ResourceManager.GetString("About_VersionLabel", resourceCulture);
            }
        }
        
        public static string AgendaDayView_YourBooking {
            get {
                return ResourceManager.GetString("AgendaDayView_YourBooking", resourceCulture);
            }
        }
        
        public static string AllAreas {
            get {
                return ResourceManager.GetString("AllAreas", resourceCulture);
            }
        }
        
        public static string AllDevices {
            get {
                return ResourceManager.GetString("AllDevices", resourceCulture);
            }
        }
        
        public static string AllServices {
            get {
                return ResourceManager.GetString("AllServices", resourceCulture);
            }
        }
        
        public static string AllSites {
            get {
                return ResourceManager.GetString("AllSites", resourceCulture);
            }
        }
        
        public static string AppLinkError_Title {
            get {
                return ResourceManager.GetString("AppLinkError_Title", resourceCulture);
            }
        }
        
        public static string AreaSelector_Title {
            get {
                return ResourceManager.GetString("AreaSelector_Title", resourceCulture);
            }
        }
        
        public static string AutoResetCountdownSnackbar_MultipleSeconds_FormatString {
            get {
                return ResourceManager.GetString("AutoResetCountdownSnackbar_MultipleSeconds_FormatString", resourceCulture);
            }
        }
        
        public static string AutoResetCountdownSnackbar_OneSecond_FormatString {
            get {
                return ResourceManager.GetString("AutoResetCountdownSnackbar_OneSecond_FormatString", resourceCulture);
            }
        }
        
        public static string BookDesk_BookingDeskOn {
            get {
                return ResourceManager.GetString("BookDesk_BookingDeskOn", resourceCulture);
            }
        }
        
        public static string BookDesk_DeskName_FormatString_AccessibilityName {
            get {
                return ResourceManager.GetString("BookDesk_DeskName_FormatString_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookDesk_DisplayNameLabel {
            get {
                return ResourceManager.GetString("BookDesk_DisplayNameLabel", resourceCulture);
            }
        }
        
        public static string BookDesk_Network_No_AccessibilityName {
            get {
                return ResourceManager.GetString("BookDesk_Network_No_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookDesk_Network_Yes_AccessibilityName {
            get {
                return ResourceManager.GetString("BookDesk_Network_Yes_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookDesk_Pc_No_AccessibilityName {
            get {
                return ResourceManager.GetString("BookDesk_Pc_No_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookDesk_Pc_Yes_AccessibilityName {
            get {
                return ResourceManager.GetString("BookDesk_Pc_Yes_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookDesk_StartOrEndOutsideOfServiceInfo_FormatString {
            get {
                return ResourceManager.GetString("BookDesk_StartOrEndOutsideOfServiceInfo_FormatString", resourceCulture);
            }
        }
        
        public static string BookDesk_Title_Edit {
            get {
                return ResourceManager.GetString("BookDesk_Title_Edit", resourceCulture);
            }
        }
        
        public static string BookDesk_Title_New {
            get {
                return ResourceManager.GetString("BookDesk_Title_New", resourceCulture);
            }
        }
        
        public static string BookDeskSelector_NoDesks {
            get {
                return ResourceManager.GetString("BookDeskSelector_NoDesks", resourceCulture);
            }
        }
        
        public static string BookDeskSelector_NoDesks_Filtered {
            get {
                return ResourceManager.GetString("BookDeskSelector_NoDesks_Filtered", resourceCulture);
            }
        }
        
        public static string BookDeskSelector_ShowingAvailabilityAt {
            get {
                return ResourceManager.GetString("BookDeskSelector_ShowingAvailabilityAt", resourceCulture);
            }
        }
        
        public static string BookDeskSelector_Title {
            get {
                return ResourceManager.GetString("BookDeskSelector_Title", resourceCulture);
            }
        }
        
        public static string BookDeskSelectorFilter_HasNetworkLabel {
            get {
                return ResourceManager.GetString("BookDeskSelectorFilter_HasNetworkLabel", resourceCulture);
            }
        }
        
        public static string BookDeskSelectorFilter_HasPcLabel {
            get {
                return ResourceManager.GetString("BookDeskSelectorFilter_HasPcLabel", resourceCulture);
            }
        }
        
        public static string BookDeskSelectorFilter_Title {
            get {
                return ResourceManager.GetString("BookDeskSelectorFilter_Title", resourceCulture);
            }
        }
        
        public static string BookedOnBehalfOfFormatString_ByYou {
            get {
                return ResourceManager.GetString("BookedOnBehalfOfFormatString_ByYou", resourceCulture);
            }
        }
        
        public static string BookedOnBehalfOfFormatString_ForYou {
            get {
                return ResourceManager.GetString("BookedOnBehalfOfFormatString_ForYou", resourceCulture);
            }
        }
        
        public static string Booking_CancelButton {
            get {
                return ResourceManager.GetString("Booking_CancelButton", resourceCulture);
            }
        }
        
        public static string Booking_CurtailButton {
            get {
                return ResourceManager.GetString("Booking_CurtailButton", resourceCulture);
            }
        }
        
        public static string Booking_RepeatMessage {
            get {
                return ResourceManager.GetString("Booking_RepeatMessage", resourceCulture);
            }
        }
        
        public static string BookingsList_NoBookings {
            get {
                return ResourceManager.GetString("BookingsList_NoBookings", resourceCulture);
            }
        }
        
        public static string BookingsList_NoBookings_Filtered {
            get {
                return ResourceManager.GetString("BookingsList_NoBookings_Filtered", resourceCulture);
            }
        }
        
        public static string BookingsList_Title {
            get {
                return ResourceManager.GetString("BookingsList_Title", resourceCulture);
            }
        }
        
        public static string BookingsListFilter_ServiceLabel {
            get {
                return ResourceManager.GetString("BookingsListFilter_ServiceLabel", resourceCulture);
            }
        }
        
        public static string BookingsListFilter_Title {
            get {
                return ResourceManager.GetString("BookingsListFilter_Title", resourceCulture);
            }
        }
        
        public static string BookParking_BookingParkingOn {
            get {
                return ResourceManager.GetString("BookParking_BookingParkingOn", resourceCulture);
            }
        }
        
        public static string BookParking_DisabledParking_Yes_AccessibilityName {
            get {
                return ResourceManager.GetString("BookParking_DisabledParking_Yes_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookParking_ElectricCharging_Yes_AccessibilityName {
            get {
                return ResourceManager.GetString("BookParking_ElectricCharging_Yes_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookParking_ParkingSpaceName_FormatString_AccessibilityName {
            get {
                return ResourceManager.GetString("BookParking_ParkingSpaceName_FormatString_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookParking_StartOrEndOutsideOfServiceInfo_FormatString {
            get {
                return ResourceManager.GetString("BookParking_StartOrEndOutsideOfServiceInfo_FormatString", resourceCulture);
            }
        }
        
        public static string BookParking_Title_Edit {
            get {
                return ResourceManager.GetString("BookParking_Title_Edit", resourceCulture);
            }
        }
        
        public static string BookParking_Title_New {
            get {
                return ResourceManager.GetString("BookParking_Title_New", resourceCulture);
            }
        }
        
        public static string BookParking_VehicleMakeLabel {
            get {
                return ResourceManager.GetString("BookParking_VehicleMakeLabel", resourceCulture);
            }
        }
        
        public static string BookParking_VehicleModelLabel {
            get {
                return ResourceManager.GetString("BookParking_VehicleModelLabel", resourceCulture);
            }
        }
        
        public static string BookParking_VehicleRegLabel {
            get {
                return ResourceManager.GetString("BookParking_VehicleRegLabel", resourceCulture);
            }
        }
        
        public static string BookParkingSelector_NoSpaces {
            get {
                return ResourceManager.GetString("BookParkingSelector_NoSpaces", resourceCulture);
            }
        }
        
        public static string BookParkingSelector_NoSpaces_Filtered {
            get {
                return ResourceManager.GetString("BookParkingSelector_NoSpaces_Filtered", resourceCulture);
            }
        }
        
        public static string BookParkingSelector_ShowingAvailabilityAt {
            get {
                return ResourceManager.GetString("BookParkingSelector_ShowingAvailabilityAt", resourceCulture);
            }
        }
        
        public static string BookParkingSelector_Title {
            get {
                return ResourceManager.GetString("BookParkingSelector_Title", resourceCulture);
            }
        }
        
        public static string BookParkingSelectorFilter_HasDisabledAccessLabel {
            get {
                return ResourceManager.GetString("BookParkingSelectorFilter_HasDisabledAccessLabel", resourceCulture);
            }
        }
        
        public static string BookParkingSelectorFilter_HasElectricCharging {
            get {
                return ResourceManager.GetString("BookParkingSelectorFilter_HasElectricCharging", resourceCulture);
            }
        }
        
        public static string BookParkingSelectorFilter_Title {
            get {
                return ResourceManager.GetString("BookParkingSelectorFilter_Title", resourceCulture);
            }
        }
        
        public static string BookRoom_Area_FormatString_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_Area_FormatString_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_AttendeesLabel {
            get {
                return ResourceManager.GetString("BookRoom_AttendeesLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_BookingRoomOn {
            get {
                return ResourceManager.GetString("BookRoom_BookingRoomOn", resourceCulture);
            }
        }
        
        public static string BookRoom_BookingTypeLabel {
            get {
                return ResourceManager.GetString("BookRoom_BookingTypeLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_Capacity_FormatString_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_Capacity_FormatString_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_ColorLabel {
            get {
                return ResourceManager.GetString("BookRoom_ColorLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_CostCodeLabel {
            get {
                return ResourceManager.GetString("BookRoom_CostCodeLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_DisabledAccess_No_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_DisabledAccess_No_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_DisabledAccess_Yes_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_DisabledAccess_Yes_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_DivisionLabel {
            get {
                return ResourceManager.GetString("BookRoom_DivisionLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_DurationLabel {
            get {
                return ResourceManager.GetString("BookRoom_DurationLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_EndTimeLabel {
            get {
                return ResourceManager.GetString("BookRoom_EndTimeLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_LocalStartTimeLabel {
            get {
                return ResourceManager.GetString("BookRoom_LocalStartTimeLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_NotesLabel {
            get {
                return ResourceManager.GetString("BookRoom_NotesLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_PrivateLabel {
            get {
                return ResourceManager.GetString("BookRoom_PrivateLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_ProjectCodeLabel {
            get {
                return ResourceManager.GetString("BookRoom_ProjectCodeLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_Projector_No_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_Projector_No_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_Projector_Yes_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_Projector_Yes_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_RoomName_FormatString_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_RoomName_FormatString_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_SaveBooking {
            get {
                return ResourceManager.GetString("BookRoom_SaveBooking", resourceCulture);
            }
        }
        
        public static string BookRoom_Site_FormatString_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_Site_FormatString_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_StartOrEndOutsideOfServiceInfo_FormatString {
            get {
                return ResourceManager.GetString("BookRoom_StartOrEndOutsideOfServiceInfo_FormatString", resourceCulture);
            }
        }
        
        public static string BookRoom_StartTimeLabel {
            get {
                return ResourceManager.GetString("BookRoom_StartTimeLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_Title_Edit {
            get {
                return ResourceManager.GetString("BookRoom_Title_Edit", resourceCulture);
            }
        }
        
        public static string BookRoom_Title_New {
            get {
                return ResourceManager.GetString("BookRoom_Title_New", resourceCulture);
            }
        }
        
        public static string BookRoom_TitleLabel {
            get {
                return ResourceManager.GetString("BookRoom_TitleLabel", resourceCulture);
            }
        }
        
        public static string BookRoom_VideoConferencing_No_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_VideoConferencing_No_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoom_VideoConferencing_Yes_AccessibilityName {
            get {
                return ResourceManager.GetString("BookRoom_VideoConferencing_Yes_AccessibilityName", resourceCulture);
            }
        }
        
        public static string BookRoomSelector_NoRooms {
            get {
                return ResourceManager.GetString("BookRoomSelector_NoRooms", resourceCulture);
            }
        }
        
        public static string BookRoomSelector_NoRooms_Filtered {
            get {
                return ResourceManager.GetString("BookRoomSelector_NoRooms_Filtered", resourceCulture);
            }
        }
        
        public static string BookRoomSelector_ShowingAvailabilityAt {
            get {
                return ResourceManager.GetString("BookRoomSelector_ShowingAvailabilityAt", resourceCulture);
            }
        }
        
        public static string BookRoomSelector_Title {
            get {
                return ResourceManager.GetString("BookRoomSelector_Title", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_AreaLabel {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_AreaLabel", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_AttendeesPlaceholder {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_AttendeesPlaceholder", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_DurationPlaceholder {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_DurationPlaceholder", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_HasDisabledAccessLabel {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_HasDisabledAccessLabel", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_HasProjectorLabel {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_HasProjectorLabel", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_HasVideoConferenceLabel {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_HasVideoConferenceLabel", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_NotSet {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_NotSet", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_StartTimePlaceholder {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_StartTimePlaceholder", resourceCulture);
            }
        }
        
        public static string BookRoomSelectorFilter_Title {
            get {
                return ResourceManager.GetString("BookRoomSelectorFilter_Title", resourceCulture);
            }
        }
        
        public static string Button_AutomationHint {
            get {
                return ResourceManager.GetString("Button_AutomationHint", resourceCulture);
            }
        }
        
        public static string ChangePassword_PasswordPlaceholder {
            get {
                return ResourceManager.GetString("ChangePassword_PasswordPlaceholder", resourceCulture);
            }
        }
        
        public static string ChangePassword_PasswordRequiredMessage {
            get {
                return ResourceManager.GetString("ChangePassword_PasswordRequiredMessage", resourceCulture);
            }
        }
        
        public static string ChangePassword_PasswordsDoNotMatchMessage {
            get {
                return ResourceManager.GetString("ChangePassword_PasswordsDoNotMatchMessage", resourceCulture);
            }
        }
        
        public static string ChangePassword_PasswordValidationMessage {
            get {
                return ResourceManager.GetString("ChangePassword_PasswordValidationMessage", resourceCulture);
            }
        }
        
        public static string ChangePassword_PromptText {
            get {
                return ResourceManager.GetString("ChangePassword_PromptText", resourceCulture);
            }
        }
        
        public static string ChangePassword_ReEnterPasswordPlaceholder {
            get {
                return ResourceManager.GetString("ChangePassword_ReEnterPasswordPlaceholder", resourceCulture);
            }
        }
        
        public static string ChangePassword_Save {
            get {
                return ResourceManager.GetString("ChangePassword_Save", resourceCulture);
            }
        }
        
        public static string CheckBox_AutomationHint {
            get {
                return ResourceManager.GetString("CheckBox_AutomationHint", resourceCulture);
            }
        }
        
        public static string CheckBox_AutomationValue_Off {
            get {
                return ResourceManager.GetString("CheckBox_AutomationValue_Off", resourceCulture);
            }
        }
        
        public static string CheckBox_AutomationValue_On {
            get {
                return ResourceManager.GetString("CheckBox_AutomationValue_On", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string OblatraLogin_ForgottenPassword {
            get {
                return ResourceManager.GetString("OblatraLogin_ForgottenPassword", resourceCulture);
            }
        }
        
        public static string OblatraLogin_LoginButton {
            get {
                return ResourceManager.GetString("OblatraLogin_LoginButton", resourceCulture);
            }
        }
        
        public static string OblatraLogin_LoginFailedInvalidPortal {
            get {
                return ResourceManager.GetString("OblatraLogin_LoginFailedInvalidPortal", resourceCulture);
            }
        }
        
        public static string OblatraLogin_LoginFailedMessage {
            get {
                return ResourceManager.GetString("OblatraLogin_LoginFailedMessage", resourceCulture);
            }
        }
        
        public static string OblatraLogin_LoginFailedPortalDisabled {
            get {
                return ResourceManager.GetString("OblatraLogin_LoginFailedPortalDisabled", resourceCulture);
            }
        }
        
        public static string OblatraLogin_LoginFailedTitle {
            get {
                return ResourceManager.GetString("OblatraLogin_LoginFailedTitle", resourceCulture);
            }
        }
        
        public static string OblatraLogin_LoginFailedUserDisabled {
            get {
                return ResourceManager.GetString("OblatraLogin_LoginFailedUserDisabled", resourceCulture);
            }
        }
        
        public static string OblatraLogin_PasswordPlaceholder {
            get {
                return ResourceManager.GetString("OblatraLogin_PasswordPlaceholder", resourceCulture);
            }
        }
        
        public static string OblatraLogin_PasswordRequiredMessage {
            get {
                return ResourceManager.GetString("OblatraLogin_PasswordRequiredMessage", resourceCulture);
            }
        }
        
        public static string OblatraLogin_PromptText {
            get {
                return ResourceManager.GetString("OblatraLogin_PromptText", resourceCulture);
            }
        }
        
        public static string ConnectionDiagnostics_PromptText {
            get {
                return ResourceManager.GetString("ConnectionDiagnostics_PromptText", resourceCulture);
            }
        }
        
        public static string ConnectionDiagnostics_RunDiagnosticsButton {
            get {
                return ResourceManager.GetString("ConnectionDiagnostics_RunDiagnosticsButton", resourceCulture);
            }
        }
        
        public static string ConnectionDiagnostics_SendToOblatra {
            get {
                return ResourceManager.GetString("ConnectionDiagnostics_SendToOblatra", resourceCulture);
            }
        }
        
        public static string ConnectionDiagnostics_Title {
            get {
                return ResourceManager.GetString("ConnectionDiagnostics_Title", resourceCulture);
            }
        }
        
        public static string Date_NextWeek {
            get {
                return ResourceManager.GetString("Date_NextWeek", resourceCulture);
            }
        }
        
        public static string Date_ThisMonth {
            get {
                return ResourceManager.GetString("Date_ThisMonth", resourceCulture);
            }
        }
        
        public static string Date_ThisWeek {
            get {
                return ResourceManager.GetString("Date_ThisWeek", resourceCulture);
            }
        }
        
        public static string Date_Today {
            get {
                return ResourceManager.GetString("Date_Today", resourceCulture);
            }
        }
        
        public static string Date_Tomorrow {
            get {
                return ResourceManager.GetString("Date_Tomorrow", resourceCulture);
            }
        }
        
        public static string DeskImage_AccessibilityName {
            get {
                return ResourceManager.GetString("DeskImage_AccessibilityName", resourceCulture);
            }
        }
        
        public static string DeskImageNotAvailable_AccessibilityName {
            get {
                return ResourceManager.GetString("DeskImageNotAvailable_AccessibilityName", resourceCulture);
            }
        }
        
        public static string DeskInformation_HasNetworkLabel {
            get {
                return ResourceManager.GetString("DeskInformation_HasNetworkLabel", resourceCulture);
            }
        }
        
        public static string DeskInformation_HasPcLabel {
            get {
                return ResourceManager.GetString("DeskInformation_HasPcLabel", resourceCulture);
            }
        }
        
        public static string DeskInformation_LoginRequiredMessage {
            get {
                return ResourceManager.GetString("DeskInformation_LoginRequiredMessage", resourceCulture);
            }
        }
        
        public static string DeskInformation_RestrictionsMessage {
            get {
                return ResourceManager.GetString("DeskInformation_RestrictionsMessage", resourceCulture);
            }
        }
        
        public static string DeskInformation_Title {
            get {
                return ResourceManager.GetString("DeskInformation_Title", resourceCulture);
            }
        }
        
        public static string DeskInformation_UnavailableMessage {
            get {
                return ResourceManager.GetString("DeskInformation_UnavailableMessage", resourceCulture);
            }
        }
        
        public static string Desks_Title {
            get {
                return ResourceManager.GetString("Desks_Title", resourceCulture);
            }
        }
        
        public static string DeviceAdmin_ChooseTypePrompt {
            get {
                return ResourceManager.GetString("DeviceAdmin_ChooseTypePrompt", resourceCulture);
            }
        }
        
        public static string DeviceAdmin_Title {
            get {
                return ResourceManager.GetString("DeviceAdmin_Title", resourceCulture);
            }
        }
        
        public static string DeviceCode_CodeCountdownMessage {
            get {
                return ResourceManager.GetString("DeviceCode_CodeCountdownMessage", resourceCulture);
            }
        }
        
        public static string DeviceCode_CodeCountdownMessage_One {
            get {
                return ResourceManager.GetString("DeviceCode_CodeCountdownMessage_One", resourceCulture);
            }
        }
        
        public static string DeviceCode_CodeCountdownMessage_Zero {
            get {
                return ResourceManager.GetString("DeviceCode_CodeCountdownMessage_Zero", resourceCulture);
            }
        }
        
        public static string DeviceCode_CodeLabel {
            get {
                return ResourceManager.GetString("DeviceCode_CodeLabel", resourceCulture);
            }
        }
        
        public static string DeviceCode_ConnectionError {
            get {
                return ResourceManager.GetString("DeviceCode_ConnectionError", resourceCulture);
            }
        }
        
        public static string DeviceCode_LoginError {
            get {
                return ResourceManager.GetString("DeviceCode_LoginError", resourceCulture);
            }
        }
        
        public static string DeviceCode_WelcomeMessage {
            get {
                return ResourceManager.GetString("DeviceCode_WelcomeMessage", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_DeprovisionButton {
            get {
                return ResourceManager.GetString("DeviceProvisioning_DeprovisionButton", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_DeprovisionDescription {
            get {
                return ResourceManager.GetString("DeviceProvisioning_DeprovisionDescription", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_DeprovisionDevice_ConfirmMessage {
            get {
                return ResourceManager.GetString("DeviceProvisioning_DeprovisionDevice_ConfirmMessage", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_DeprovisionPrompt {
            get {
                return ResourceManager.GetString("DeviceProvisioning_DeprovisionPrompt", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_DeprovisionSuccess {
            get {
                return ResourceManager.GetString("DeviceProvisioning_DeprovisionSuccess", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_DeprovisionTitle {
            get {
                return ResourceManager.GetString("DeviceProvisioning_DeprovisionTitle", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_DeprovisionWarning {
            get {
                return ResourceManager.GetString("DeviceProvisioning_DeprovisionWarning", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionBadRequestMessage {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionBadRequestMessage", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionButton {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionButton", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionDescription {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionDescription", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionErrorMessage {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionErrorMessage", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisioningCode_Description {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisioningCode_Description", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisioningCode_Placeholder {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisioningCode_Placeholder", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisioningCodeRequiredMessage {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisioningCodeRequiredMessage", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionInstructions {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionInstructions", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionOtherDevice {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionOtherDevice", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionPrompt {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionPrompt", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionSuccess {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionSuccess", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionThisDevice {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionThisDevice", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionThisDevice_ConfirmMessage {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionThisDevice_ConfirmMessage", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ProvisionTitle {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ProvisionTitle", resourceCulture);
            }
        }
        
        public static string DeviceProvisioning_ReprovisionButton {
            get {
                return ResourceManager.GetString("DeviceProvisioning_ReprovisionButton", resourceCulture);
            }
        }
        
        public static string DeviceSelector_ErrorMessage {
            get {
                return ResourceManager.GetString("DeviceSelector_ErrorMessage", resourceCulture);
            }
        }
        
        public static string DeviceSelector_NoDevicesMessage {
            get {
                return ResourceManager.GetString("DeviceSelector_NoDevicesMessage", resourceCulture);
            }
        }
        
        public static string DeviceSelector_ProvisionedHeader {
            get {
                return ResourceManager.GetString("DeviceSelector_ProvisionedHeader", resourceCulture);
            }
        }
        
        public static string DeviceSelector_UnprovisionedHeader {
            get {
                return ResourceManager.GetString("DeviceSelector_UnprovisionedHeader", resourceCulture);
            }
        }
        
        public static string DeviceSelectorFilter_PortalLabel {
            get {
                return ResourceManager.GetString("DeviceSelectorFilter_PortalLabel", resourceCulture);
            }
        }
        
        public static string DeviceSelectorFilter_ProvisionedLabel {
            get {
                return ResourceManager.GetString("DeviceSelectorFilter_ProvisionedLabel", resourceCulture);
            }
        }
        
        public static string DeviceSelectorFilter_SiteLabel {
            get {
                return ResourceManager.GetString("DeviceSelectorFilter_SiteLabel", resourceCulture);
            }
        }
        
        public static string DeviceSelectorFilter_StatusProvisioned {
            get {
                return ResourceManager.GetString("DeviceSelectorFilter_StatusProvisioned", resourceCulture);
            }
        }
        
        public static string DeviceSelectorFilter_StatusUnprovisioned {
            get {
                return ResourceManager.GetString("DeviceSelectorFilter_StatusUnprovisioned", resourceCulture);
            }
        }
        
        public static string DeviceSelectorFilter_Title {
            get {
                return ResourceManager.GetString("DeviceSelectorFilter_Title", resourceCulture);
            }
        }
        
        public static string Dialog_CancelButton {
            get {
                return ResourceManager.GetString("Dialog_CancelButton", resourceCulture);
            }
        }
        
        public static string Dialog_CancelConfirmMessage {
            get {
                return ResourceManager.GetString("Dialog_CancelConfirmMessage", resourceCulture);
            }
        }
        
        public static string Dialog_CancelError {
            get {
                return ResourceManager.GetString("Dialog_CancelError", resourceCulture);
            }
        }
        
        public static string Dialog_ConfirmTitle {
            get {
                return ResourceManager.GetString("Dialog_ConfirmTitle", resourceCulture);
            }
        }
        
        public static string Dialog_CurtailConfirmMessage {
            get {
                return ResourceManager.GetString("Dialog_CurtailConfirmMessage", resourceCulture);
            }
        }
        
        public static string Dialog_DiscardConfirmMessage {
            get {
                return ResourceManager.GetString("Dialog_DiscardConfirmMessage", resourceCulture);
            }
        }
        
        public static string Dialog_DiscardTitle {
            get {
                return ResourceManager.GetString("Dialog_DiscardTitle", resourceCulture);
            }
        }
        
        public static string Dialog_DismissButton {
            get {
                return ResourceManager.GetString("Dialog_DismissButton", resourceCulture);
            }
        }
        
        public static string Dialog_Error_UnableToSaveBooking {
            get {
                return ResourceManager.GetString("Dialog_Error_UnableToSaveBooking", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorMessage_Connection {
            get {
                return ResourceManager.GetString("Dialog_ErrorMessage_Connection", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorMessage_Mandatory {
            get {
                return ResourceManager.GetString("Dialog_ErrorMessage_Mandatory", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorMessage_NewBookingAlreadyFinished {
            get {
                return ResourceManager.GetString("Dialog_ErrorMessage_NewBookingAlreadyFinished", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorMessage_NoPortalsAssociated {
            get {
                return ResourceManager.GetString("Dialog_ErrorMessage_NoPortalsAssociated", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorMessage_NoUsernameProvided {
            get {
                return ResourceManager.GetString("Dialog_ErrorMessage_NoUsernameProvided", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorMessage_SearchTerm {
            get {
                return ResourceManager.GetString("Dialog_ErrorMessage_SearchTerm", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime {
            get {
                return ResourceManager.GetString("Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime", resourceCulture);
            }
        }
        
        public static string Dialog_ErrorTitle {
            get {
                return ResourceManager.GetString("Dialog_ErrorTitle", resourceCulture);
            }
        }
        
        public static string Dialog_LogoutConfirmMessage {
            get {
                return ResourceManager.GetString("Dialog_LogoutConfirmMessage", resourceCulture);
            }
        }
        
        public static string Dialog_OkButton {
            get {
                return ResourceManager.GetString("Dialog_OkButton", resourceCulture);
            }
        }
        
        public static string Dialog_RegisterButton {
            get {
                return ResourceManager.GetString("Dialog_RegisterButton", resourceCulture);
            }
        }
        
        public static string Dialog_RetryButton {
            get {
                return ResourceManager.GetString("Dialog_RetryButton", resourceCulture);
            }
        }
        
        public static string Dialog_SaveButton {
            get {
                return ResourceManager.GetString("Dialog_SaveButton", resourceCulture);
            }
        }
        
        public static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        public static string Duration_HourFormatString {
            get {
                return ResourceManager.GetString("Duration_HourFormatString", resourceCulture);
            }
        }
        
        public static string Duration_HoursFormatString {
            get {
                return ResourceManager.GetString("Duration_HoursFormatString", resourceCulture);
            }
        }
        
        public static string Duration_HoursShortFormatString {
            get {
                return ResourceManager.GetString("Duration_HoursShortFormatString", resourceCulture);
            }
        }
        
        public static string Duration_MinutesFormatString {
            get {
                return ResourceManager.GetString("Duration_MinutesFormatString", resourceCulture);
            }
        }
        
        public static string Duration_MinutesShortFormatString {
            get {
                return ResourceManager.GetString("Duration_MinutesShortFormatString", resourceCulture);
            }
        }
        
        public static string Duration_MinuteString {
            get {
                return ResourceManager.GetString("Duration_MinuteString", resourceCulture);
            }
        }
        
        public static string Filter_Apply {
            get {
                return ResourceManager.GetString("Filter_Apply", resourceCulture);
            }
        }
        
        public static string Filter_Reset {
            get {
                return ResourceManager.GetString("Filter_Reset", resourceCulture);
            }
        }
        
        public static string FilterChips_Title {
            get {
                return ResourceManager.GetString("FilterChips_Title", resourceCulture);
            }
        }
        
        public static string FirstSync_Error {
            get {
                return ResourceManager.GetString("FirstSync_Error", resourceCulture);
            }
        }
        
        public static string FirstSync_Message {
            get {
                return ResourceManager.GetString("FirstSync_Message", resourceCulture);
            }
        }
        
        public static string FloorMain_About {
            get {
                return ResourceManager.GetString("FloorMain_About", resourceCulture);
            }
        }
        
        public static string FloorMain_ConnectionErrorMessage {
            get {
                return ResourceManager.GetString("FloorMain_ConnectionErrorMessage", resourceCulture);
            }
        }
        
        public static string FloorMain_DesksFilter {
            get {
                return ResourceManager.GetString("FloorMain_DesksFilter", resourceCulture);
            }
        }
        
        public static string FloorMain_FloorplanNotAvailable {
            get {
                return ResourceManager.GetString("FloorMain_FloorplanNotAvailable", resourceCulture);
            }
        }
        
        public static string FloorMain_RoomsFilter {
            get {
                return ResourceManager.GetString("FloorMain_RoomsFilter", resourceCulture);
            }
        }
        
        public static string FloorMain_Search {
            get {
                return ResourceManager.GetString("FloorMain_Search", resourceCulture);
            }
        }
        
        public static string GetLoginProvider_DeviceCodeButton {
            get {
                return ResourceManager.GetString("GetLoginProvider_DeviceCodeButton", resourceCulture);
            }
        }
        
        public static string GetLoginProvider_DiagnosticsButton {
            get {
                return ResourceManager.GetString("GetLoginProvider_DiagnosticsButton", resourceCulture);
            }
        }
        
        public static string GetLoginProvider_PromptText {
            get {
                return ResourceManager.GetString("GetLoginProvider_PromptText", resourceCulture);
            }
        }
        
        public static string GetLoginProvider_UsernamePlaceholder {
            get {
                return ResourceManager.GetString("GetLoginProvider_UsernamePlaceholder", resourceCulture);
            }
        }
        
        public static string GetLoginProvider_UsernameRequiredMessage {
            get {
                return ResourceManager.GetString("GetLoginProvider_UsernameRequiredMessage", resourceCulture);
            }
        }
        
        public static string Home_AppRating {
            get {
                return ResourceManager.GetString("Home_AppRating", resourceCulture);
            }
        }
        
        public static string Home_AppReview {
            get {
                return ResourceManager.GetString("Home_AppReview", resourceCulture);
            }
        }
        
        public static string Home_NoBookings {
            get {
                return ResourceManager.GetString("Home_NoBookings", resourceCulture);
            }
        }
        
        public static string Home_QuickAdd_AccessibilityName {
            get {
                return ResourceManager.GetString("Home_QuickAdd_AccessibilityName", resourceCulture);
            }
        }
        
        public static string Home_Saluation {
            get {
                return ResourceManager.GetString("Home_Saluation", resourceCulture);
            }
        }
        
        public static string Home_SeeAllBookings {
            get {
                return ResourceManager.GetString("Home_SeeAllBookings", resourceCulture);
            }
        }
        
        public static string Home_UpcomingBookings {
            get {
                return ResourceManager.GetString("Home_UpcomingBookings", resourceCulture);
            }
        }
        
        public static string IconSelected_AccessibilityName {
            get {
                return ResourceManager.GetString("IconSelected_AccessibilityName", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string MasterDetailPage_MenuButton_AccessibilityName {
            get {
                return ResourceManager.GetString("MasterDetailPage_MenuButton_AccessibilityName", resourceCulture);
            }
        }
        
        public static string Menu_BookingsButton {
            get {
                return ResourceManager.GetString("Menu_BookingsButton", resourceCulture);
            }
        }
        
        public static string Menu_DesksButton {
            get {
                return ResourceManager.GetString("Menu_DesksButton", resourceCulture);
            }
        }
        
        public static string Menu_DeviceAdminButton {
            get {
                return ResourceManager.GetString("Menu_DeviceAdminButton", resourceCulture);
            }
        }
        
        public static string Menu_HomeButton {
            get {
                return ResourceManager.GetString("Menu_HomeButton", resourceCulture);
            }
        }
        
        public static string Menu_LogoutButton {
            get {
                return ResourceManager.GetString("Menu_LogoutButton", resourceCulture);
            }
        }
        
        public static string Menu_ParkingButton {
            get {
                return ResourceManager.GetString("Menu_ParkingButton", resourceCulture);
            }
        }
        
        public static string Menu_RoomsButton {
            get {
                return ResourceManager.GetString("Menu_RoomsButton", resourceCulture);
            }
        }
        
        public static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        public static string MSTeamsAdd {
            get {
                return ResourceManager.GetString("MSTeamsAdd", resourceCulture);
            }
        }
        
        public static string MSTeamsJoin {
            get {
                return ResourceManager.GetString("MSTeamsJoin", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string NfcDisabledSnackbar {
            get {
                return ResourceManager.GetString("NfcDisabledSnackbar", resourceCulture);
            }
        }
        
        public static string NfcRegisterRejectedSnackbar1 {
            get {
                return ResourceManager.GetString("NfcRegisterRejectedSnackbar1", resourceCulture);
            }
        }
        
        public static string NfcRegisterRejectedSnackbar2 {
            get {
                return ResourceManager.GetString("NfcRegisterRejectedSnackbar2", resourceCulture);
            }
        }
        
        public static string NfcRegisterStart_PromptText {
            get {
                return ResourceManager.GetString("NfcRegisterStart_PromptText", resourceCulture);
            }
        }
        
        public static string NfcRegisterStart_RegisterButton {
            get {
                return ResourceManager.GetString("NfcRegisterStart_RegisterButton", resourceCulture);
            }
        }
        
        public static string NfcSignedInSnackbar_FormatString {
            get {
                return ResourceManager.GetString("NfcSignedInSnackbar_FormatString", resourceCulture);
            }
        }
        
        public static string NfcSignedOutSnackbar_FormatString {
            get {
                return ResourceManager.GetString("NfcSignedOutSnackbar_FormatString", resourceCulture);
            }
        }
        
        public static string NfcSignInErrorSnackbar {
            get {
                return ResourceManager.GetString("NfcSignInErrorSnackbar", resourceCulture);
            }
        }
        
        public static string NfcSigningInSnackbar {
            get {
                return ResourceManager.GetString("NfcSigningInSnackbar", resourceCulture);
            }
        }
        
        public static string NfcSignInRejectedSnackbar1_FormatString {
            get {
                return ResourceManager.GetString("NfcSignInRejectedSnackbar1_FormatString", resourceCulture);
            }
        }
        
        public static string NfcSignInRejectedSnackbar2 {
            get {
                return ResourceManager.GetString("NfcSignInRejectedSnackbar2", resourceCulture);
            }
        }
        
        public static string NfcUnknownTagIdSnackbar {
            get {
                return ResourceManager.GetString("NfcUnknownTagIdSnackbar", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string None_List {
            get {
                return ResourceManager.GetString("None_List", resourceCulture);
            }
        }
        
        public static string Onboarding_GoBack {
            get {
                return ResourceManager.GetString("Onboarding_GoBack", resourceCulture);
            }
        }
        
        public static string PeriodType_Days_Multiple {
            get {
                return ResourceManager.GetString("PeriodType_Days_Multiple", resourceCulture);
            }
        }
        
        public static string PeriodType_Days_Single {
            get {
                return ResourceManager.GetString("PeriodType_Days_Single", resourceCulture);
            }
        }
        
        public static string PeriodType_Months_Multiple {
            get {
                return ResourceManager.GetString("PeriodType_Months_Multiple", resourceCulture);
            }
        }
        
        public static string PeriodType_Months_Single {
            get {
                return ResourceManager.GetString("PeriodType_Months_Single", resourceCulture);
            }
        }
        
        public static string PeriodType_Weeks_Multiple {
            get {
                return ResourceManager.GetString("PeriodType_Weeks_Multiple", resourceCulture);
            }
        }
        
        public static string PeriodType_Weeks_Single {
            get {
                return ResourceManager.GetString("PeriodType_Weeks_Single", resourceCulture);
            }
        }
        
        public static string PeriodType_Years_Multiple {
            get {
                return ResourceManager.GetString("PeriodType_Years_Multiple", resourceCulture);
            }
        }
        
        public static string PeriodType_Years_Single {
            get {
                return ResourceManager.GetString("PeriodType_Years_Single", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_AvailablePrinters {
            get {
                return ResourceManager.GetString("PrinterDiscovery_AvailablePrinters", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_ClearButton {
            get {
                return ResourceManager.GetString("PrinterDiscovery_ClearButton", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_NoPrinterSelected {
            get {
                return ResourceManager.GetString("PrinterDiscovery_NoPrinterSelected", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_NoPrintersFound {
            get {
                return ResourceManager.GetString("PrinterDiscovery_NoPrintersFound", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_SelectButton {
            get {
                return ResourceManager.GetString("PrinterDiscovery_SelectButton", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_SelectedPrinter {
            get {
                return ResourceManager.GetString("PrinterDiscovery_SelectedPrinter", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_TestButton {
            get {
                return ResourceManager.GetString("PrinterDiscovery_TestButton", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_TestFailedMessage {
            get {
                return ResourceManager.GetString("PrinterDiscovery_TestFailedMessage", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_TestSucceededMessage {
            get {
                return ResourceManager.GetString("PrinterDiscovery_TestSucceededMessage", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_Title {
            get {
                return ResourceManager.GetString("PrinterDiscovery_Title", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_UnknownLocation {
            get {
                return ResourceManager.GetString("PrinterDiscovery_UnknownLocation", resourceCulture);
            }
        }
        
        public static string PrinterDiscovery_UnknownModel {
            get {
                return ResourceManager.GetString("PrinterDiscovery_UnknownModel", resourceCulture);
            }
        }
        
        public static string ProvisioningCodeHelp_Title {
            get {
                return ResourceManager.GetString("ProvisioningCodeHelp_Title", resourceCulture);
            }
        }
        
        public static string QuickAddMenu_BookDesk {
            get {
                return ResourceManager.GetString("QuickAddMenu_BookDesk", resourceCulture);
            }
        }
        
        public static string QuickAddMenu_BookParking {
            get {
                return ResourceManager.GetString("QuickAddMenu_BookParking", resourceCulture);
            }
        }
        
        public static string QuickAddMenu_BookRoom {
            get {
                return ResourceManager.GetString("QuickAddMenu_BookRoom", resourceCulture);
            }
        }
        
        public static string QuickAddMenu_Close_AccessibilityName {
            get {
                return ResourceManager.GetString("QuickAddMenu_Close_AccessibilityName", resourceCulture);
            }
        }
        
        public static string RequestPasswordResetSuccess_Description {
            get {
                return ResourceManager.GetString("RequestPasswordResetSuccess_Description", resourceCulture);
            }
        }
        
        public static string RequestPasswordResetSuccess_Title {
            get {
                return ResourceManager.GetString("RequestPasswordResetSuccess_Title", resourceCulture);
            }
        }
        
        public static string RequestPasswordResetView_PromptText {
            get {
                return ResourceManager.GetString("RequestPasswordResetView_PromptText", resourceCulture);
            }
        }
        
        public static string RequestPasswordResetView_Reset {
            get {
                return ResourceManager.GetString("RequestPasswordResetView_Reset", resourceCulture);
            }
        }
        
        public static string RoomImage_AccessibilityName {
            get {
                return ResourceManager.GetString("RoomImage_AccessibilityName", resourceCulture);
            }
        }
        
        public static string RoomImageNotAvailable_AccessibilityName {
            get {
                return ResourceManager.GetString("RoomImageNotAvailable_AccessibilityName", resourceCulture);
            }
        }
        
        public static string RoomInformation_AvailabilityHeader {
            get {
                return ResourceManager.GetString("RoomInformation_AvailabilityHeader", resourceCulture);
            }
        }
        
        public static string RoomInformation_BookButton {
            get {
                return ResourceManager.GetString("RoomInformation_BookButton", resourceCulture);
            }
        }
        
        public static string RoomInformation_CapacityLabel {
            get {
                return ResourceManager.GetString("RoomInformation_CapacityLabel", resourceCulture);
            }
        }
        
        public static string RoomInformation_DisabledAccessLabel {
            get {
                return ResourceManager.GetString("RoomInformation_DisabledAccessLabel", resourceCulture);
            }
        }
        
        public static string RoomInformation_InformationHeader {
            get {
                return ResourceManager.GetString("RoomInformation_InformationHeader", resourceCulture);
            }
        }
        
        public static string RoomInformation_LoginRequiredMessage {
            get {
                return ResourceManager.GetString("RoomInformation_LoginRequiredMessage", resourceCulture);
            }
        }
        
        public static string RoomInformation_MoreResourcesFormatString {
            get {
                return ResourceManager.GetString("RoomInformation_MoreResourcesFormatString", resourceCulture);
            }
        }
        
        public static string RoomInformation_NoticeHeader {
            get {
                return ResourceManager.GetString("RoomInformation_NoticeHeader", resourceCulture);
            }
        }
        
        public static string RoomInformation_ProjectorLabel {
            get {
                return ResourceManager.GetString("RoomInformation_ProjectorLabel", resourceCulture);
            }
        }
        
        public static string RoomInformation_ResourcesHeader {
            get {
                return ResourceManager.GetString("RoomInformation_ResourcesHeader", resourceCulture);
            }
        }
        
        public static string RoomInformation_RestrictionsMessage {
            get {
                return ResourceManager.GetString("RoomInformation_RestrictionsMessage", resourceCulture);
            }
        }
        
        public static string RoomInformation_TimeZoneLabel {
            get {
                return ResourceManager.GetString("RoomInformation_TimeZoneLabel", resourceCulture);
            }
        }
        
        public static string RoomInformation_Title {
            get {
                return ResourceManager.GetString("RoomInformation_Title", resourceCulture);
            }
        }
        
        public static string RoomInformation_UnavailableMessage {
            get {
                return ResourceManager.GetString("RoomInformation_UnavailableMessage", resourceCulture);
            }
        }
        
        public static string RoomInformation_VideoConferencingLabel {
            get {
                return ResourceManager.GetString("RoomInformation_VideoConferencingLabel", resourceCulture);
            }
        }
        
        public static string ScanQrCode_Title {
            get {
                return ResourceManager.GetString("ScanQrCode_Title", resourceCulture);
            }
        }
        
        public static string Search_AreaFilter_AllAreas {
            get {
                return ResourceManager.GetString("Search_AreaFilter_AllAreas", resourceCulture);
            }
        }
        
        public static string Search_AreaFilter_Label {
            get {
                return ResourceManager.GetString("Search_AreaFilter_Label", resourceCulture);
            }
        }
        
        public static string Search_DesksHeader {
            get {
                return ResourceManager.GetString("Search_DesksHeader", resourceCulture);
            }
        }
        
        public static string Search_PeopleHeader {
            get {
                return ResourceManager.GetString("Search_PeopleHeader", resourceCulture);
            }
        }
        
        public static string Search_Placeholder_DesksOnly {
            get {
                return ResourceManager.GetString("Search_Placeholder_DesksOnly", resourceCulture);
            }
        }
        
        public static string Search_Placeholder_RoomsAndDesks {
            get {
                return ResourceManager.GetString("Search_Placeholder_RoomsAndDesks", resourceCulture);
            }
        }
        
        public static string Search_Placeholder_RoomsOnly {
            get {
                return ResourceManager.GetString("Search_Placeholder_RoomsOnly", resourceCulture);
            }
        }
        
        public static string Search_RoomsHeader {
            get {
                return ResourceManager.GetString("Search_RoomsHeader", resourceCulture);
            }
        }
        
        public static string Search_SearchButton {
            get {
                return ResourceManager.GetString("Search_SearchButton", resourceCulture);
            }
        }
        
        public static string Search_Title {
            get {
                return ResourceManager.GetString("Search_Title", resourceCulture);
            }
        }
        
        public static string SearchTerm_DeskFilter {
            get {
                return ResourceManager.GetString("SearchTerm_DeskFilter", resourceCulture);
            }
        }
        
        public static string SearchTerm_RoomFilter {
            get {
                return ResourceManager.GetString("SearchTerm_RoomFilter", resourceCulture);
            }
        }
        
        public static string ServiceInfo_CustomMaximumNotice_Limited {
            get {
                return ResourceManager.GetString("ServiceInfo_CustomMaximumNotice_Limited", resourceCulture);
            }
        }
        
        public static string ServiceInfo_CustomMaximumNotice_Unlimited {
            get {
                return ResourceManager.GetString("ServiceInfo_CustomMaximumNotice_Unlimited", resourceCulture);
            }
        }
        
        public static string ServiceInfo_MaximumNoticeFormatString_Desk {
            get {
                return ResourceManager.GetString("ServiceInfo_MaximumNoticeFormatString_Desk", resourceCulture);
            }
        }
        
        public static string ServiceInfo_MaximumNoticeFormatString_ParkingSpace {
            get {
                return ResourceManager.GetString("ServiceInfo_MaximumNoticeFormatString_ParkingSpace", resourceCulture);
            }
        }
        
        public static string ServiceInfo_MaximumNoticeFormatString_Room {
            get {
                return ResourceManager.GetString("ServiceInfo_MaximumNoticeFormatString_Room", resourceCulture);
            }
        }
        
        public static string ServiceInfo_MinimumNoticeFormatString_Desk {
            get {
                return ResourceManager.GetString("ServiceInfo_MinimumNoticeFormatString_Desk", resourceCulture);
            }
        }
        
        public static string ServiceInfo_MinimumNoticeFormatString_ParkingSpace {
            get {
                return ResourceManager.GetString("ServiceInfo_MinimumNoticeFormatString_ParkingSpace", resourceCulture);
            }
        }
        
        public static string ServiceInfo_MinimumNoticeFormatString_Room {
            get {
                return ResourceManager.GetString("ServiceInfo_MinimumNoticeFormatString_Room", resourceCulture);
            }
        }
        
        public static string ServiceInfo_NotEnabled {
            get {
                return ResourceManager.GetString("ServiceInfo_NotEnabled", resourceCulture);
            }
        }
        
        public static string ServiceType_Desk_Capitalized {
            get {
                return ResourceManager.GetString("ServiceType_Desk_Capitalized", resourceCulture);
            }
        }
        
        public static string ServiceType_ParkingSpace_Capitalized {
            get {
                return ResourceManager.GetString("ServiceType_ParkingSpace_Capitalized", resourceCulture);
            }
        }
        
        public static string ServiceType_Room_Capitalized {
            get {
                return ResourceManager.GetString("ServiceType_Room_Capitalized", resourceCulture);
            }
        }
        
        public static string Settings_ChangePrinterButton {
            get {
                return ResourceManager.GetString("Settings_ChangePrinterButton", resourceCulture);
            }
        }
        
        public static string Settings_CheckIn_Title {
            get {
                return ResourceManager.GetString("Settings_CheckIn_Title", resourceCulture);
            }
        }
        
        public static string Settings_DeviceLabel {
            get {
                return ResourceManager.GetString("Settings_DeviceLabel", resourceCulture);
            }
        }
        
        public static string Settings_NoPrinter {
            get {
                return ResourceManager.GetString("Settings_NoPrinter", resourceCulture);
            }
        }
        
        public static string Settings_PasswordHint {
            get {
                return ResourceManager.GetString("Settings_PasswordHint", resourceCulture);
            }
        }
        
        public static string Settings_PasswordLabel {
            get {
                return ResourceManager.GetString("Settings_PasswordLabel", resourceCulture);
            }
        }
        
        public static string Settings_PrinterLabel {
            get {
                return ResourceManager.GetString("Settings_PrinterLabel", resourceCulture);
            }
        }
        
        public static string Settings_SaveError {
            get {
                return ResourceManager.GetString("Settings_SaveError", resourceCulture);
            }
        }
        
        public static string Settings_SecretLabel {
            get {
                return ResourceManager.GetString("Settings_SecretLabel", resourceCulture);
            }
        }
        
        public static string Settings_SetupPrinterButton {
            get {
                return ResourceManager.GetString("Settings_SetupPrinterButton", resourceCulture);
            }
        }
        
        public static string Settings_UsernameLabel {
            get {
                return ResourceManager.GetString("Settings_UsernameLabel", resourceCulture);
            }
        }
        
        public static string SiteSelector_SyncMessage {
            get {
                return ResourceManager.GetString("SiteSelector_SyncMessage", resourceCulture);
            }
        }
        
        public static string SiteSelector_Title {
            get {
                return ResourceManager.GetString("SiteSelector_Title", resourceCulture);
            }
        }
        
        public static string SsoAccountError_Instructions {
            get {
                return ResourceManager.GetString("SsoAccountError_Instructions", resourceCulture);
            }
        }
        
        public static string SsoAccountError_ProviderError {
            get {
                return ResourceManager.GetString("SsoAccountError_ProviderError", resourceCulture);
            }
        }
        
        public static string SsoAccountError_ProviderErrorTitle {
            get {
                return ResourceManager.GetString("SsoAccountError_ProviderErrorTitle", resourceCulture);
            }
        }
        
        public static string SsoAccountError_Sorry {
            get {
                return ResourceManager.GetString("SsoAccountError_Sorry", resourceCulture);
            }
        }
        
        public static string SsoUnknownAccount_Hello {
            get {
                return ResourceManager.GetString("SsoUnknownAccount_Hello", resourceCulture);
            }
        }
        
        public static string SsoUnknownAccount_Instructions {
            get {
                return ResourceManager.GetString("SsoUnknownAccount_Instructions", resourceCulture);
            }
        }
        
        public static string SsoUnknownAccount_VerifyButton {
            get {
                return ResourceManager.GetString("SsoUnknownAccount_VerifyButton", resourceCulture);
            }
        }
        
        public static string SsoUnknownAccount_VerifyFailureMessage {
            get {
                return ResourceManager.GetString("SsoUnknownAccount_VerifyFailureMessage", resourceCulture);
            }
        }
        
        public static string SsoUnknownAccount_Welcome {
            get {
                return ResourceManager.GetString("SsoUnknownAccount_Welcome", resourceCulture);
            }
        }
        
        public static string TapNfcToLogin {
            get {
                return ResourceManager.GetString("TapNfcToLogin", resourceCulture);
            }
        }
        
        public static string TapToEnlarge {
            get {
                return ResourceManager.GetString("TapToEnlarge", resourceCulture);
            }
        }
        
        public static string Toolbar_BackButton_AccessibilityName {
            get {
                return ResourceManager.GetString("Toolbar_BackButton_AccessibilityName", resourceCulture);
            }
        }
        
        public static string Toolbar_CloseButton_AccessibilityName {
            get {
                return ResourceManager.GetString("Toolbar_CloseButton_AccessibilityName", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
