/*
 * Shared constants: string keys under one package-style prefix for request, redirect and final-URL
 * data, integer result codes, and short error codes together with the error and error_description
 * field names.
 */
namespace DalnoZa.Android
{
	public static class OpenIdConstants
	{
        public const string RequestUrlKey  = "com.oblatra.dalnoza.request.url.key";
		public const string RequestId        = "com.oblatra.dalnoza.request.id";
        public const string CustomTabRedirect = "com.oblatra.dalnoza.redirect";
        public const string AuthorizationFinalUrl = "com.oblatra.dalnoza.finalUrl";

        /// <summary>
        /// Three distinct result codes, 2001 to 2003, for a cancel, an authorization-code error and
        /// a received authorization code.
        /// </summary>
        public const int Cancel             = 2001;
		public const int AuthCodeError       = 2002;
		public const int AuthCodeReceived    = 2003;
		public const string ErrorUnresolvableIntentError = "unresolvable_intent";
		public const string ErrorInvalidRequest = "invalid_request";
		public const string ErrorAndroidActivityNotFound = "android_activity_not_found";
		public const string Error = "error";
		public const string ErrorDescription = "error_description";
	}
}
