/*
 * Carries a request to show a snackbar: an integer kind chosen from the constants below, plus an
 * optional State object whose expected type depends on that kind. Both values are fixed at
 * construction.
 */
namespace DalnoZa.Views.Shared.Snackbars
{
    public class ShowSnackbarPayload
    {
        public const int Generic = 0;
        public const int AutoResetCountdown = 1;
        public const int NfcRegisterRejected = 2;
        public const int NfcDisabled = 3;
        public const int NfcSignInError = 4;
        public const int NfcSignInRejected = 5;
        public const int NfcSigningIn = 6;
        public const int NfcSignedIn = 7;
        public const int NfcSignedOut = 8;
        public const int NfcUnknownTagId = 9;
        public const int ScreenGeneralError = 10;

        /// <summary>
        /// State may stay null for kinds that need no extra data.
        /// </summary>
        public ShowSnackbarPayload(int snackbarId, object state = null)
        {
            SnackbarId = snackbarId;
            State = state;
        }

        public int SnackbarId { get; private set; }
        public object State { get; private set; }
    }
}
