using System;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// An OpenID Connect provider as the sign-in's config URI describes it: the URI without its
    /// query is the authority, and the query holds the client settings, e.g.
    /// https://idp.example/oauth?client_id=app&amp;scope=openid%20profile&amp;redirect_uri=app%3A%2F%2Fcallback.
    /// Flags are on when given as "true" or "1".
    /// </summary>
    public class OpenIdConfig
    {
        public string AuthorityUri { get; private set; }
        public string ClientId { get; private set; }
        /// <summary>
        /// Null when the URI names no secret.
        /// </summary>
        public string ClientSecret { get; private set; }
        public string Scope { get; private set; }
        public string RedirectUri { get; private set; }
        public string Prompt { get; private set; }
        public string AccessTokenManagerId { get; private set; }
        public bool LoginHint { get; private set; }
        public bool LoadProfile { get; private set; }
        public bool IdToken { get; private set; }
        public bool ValidateAtHash { get; private set; }
        public bool PingSlo { get; private set; }
        public bool IsOkta { get; private set; }
        public bool IsGoogle { get; private set; }

        /// <summary>
        /// Null when the config URI is not an absolute http or https URI.
        /// </summary>
        public static OpenIdConfig FromConfigUri(string configUri)
        {
            if (!Uri.TryCreate(configUri, UriKind.Absolute, out var uri) || (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp))
                return null;

            var query = HttpQSCollection.ParseQueryString(uri.Query);
            string Get(string name) => query.TryGetValue(name, out var value) ? value : null;
            bool Flag(string name) => Get(name) == "1" || string.Equals(Get(name), "true", StringComparison.OrdinalIgnoreCase);

            return new OpenIdConfig
            {
                AuthorityUri = uri.GetLeftPart(UriPartial.Path).TrimEnd('/'),
                ClientId = Get("client_id"),
                ClientSecret = Get("client_secret"),
                Scope = Get("scope"),
                RedirectUri = Get("redirect_uri"),
                Prompt = Get("prompt"),
                AccessTokenManagerId = Get("access_token_manager_id"),
                LoginHint = Flag("login_hint"),
                LoadProfile = Flag("load_profile"),
                IdToken = Flag("id_token"),
                ValidateAtHash = Flag("validate_at_hash"),
                PingSlo = Flag("ping_slo"),
                IsOkta = uri.Host.EndsWith("okta.com", StringComparison.OrdinalIgnoreCase),
                IsGoogle = uri.Host.EndsWith("google.com", StringComparison.OrdinalIgnoreCase),
            };
        }
    }
}
