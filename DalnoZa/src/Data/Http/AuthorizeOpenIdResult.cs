/*
 * Holds the identity, access and refresh tokens returned by sign-in or refresh.
 */
namespace DalnoZa.Data.Http
{
	public class AuthorizeOpenIdResult
	{
		public string IdentityToken { get; set; }
		public string AccessToken { get; set; }
		public string RefreshToken { get; set; }
	}
}
