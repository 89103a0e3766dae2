/*
 * Builds an MSAL public client application with a fixed iOS keychain group and redirect URI, and
 * exposes it through a public field.
 */
using Microsoft.Identity.Client;

namespace DalnoZa.Data.Http
{
    public class AuthService
    {
        public IPublicClientApplication pca;

        public AuthService(string appClientID, string tenantId)
        {
            pca = PublicClientApplicationBuilder.Create(appClientID)
                .WithIosKeychainSecurityGroup("com.oblatra.dalnoza")
                .WithRedirectUri("com.oblatra.dalnoza://callback")
                .WithAuthority(tenantId == "" ? "https://login.microsoftonline.com/common" : "https://login.microsoftonline.com/" + tenantId, true)
                .Build();
        }
    }
}
