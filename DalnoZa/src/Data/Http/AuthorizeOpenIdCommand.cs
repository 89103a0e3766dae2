/*
 * Signs a user in, refreshes tokens and signs out through IdentityModel's OidcClient, driven by
 * settings that OpenIdConfig.FromConfigUri parses from configUri. Each public method parses that
 * config, resolves the browser and a fresh HTTP message handler from the service locator, builds
 * OidcClientOptions with discovery adjustments chosen by the config's flags, and then calls the
 * client. Exceptions are caught, sent to analytics through LogException, and turned into an empty
 * AuthorizeOpenIdResult, or a plain return for Logout, instead of being thrown. When the PingSlo
 * flag is set, Logout skips OidcClient and opens a discovered end-session URL in the browser.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DalnoZa.Services;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using Xamarin.Essentials;

namespace DalnoZa.Data.Http
{
	public class AuthorizeOpenIdCommand : IAuthorizeOpenIdCommand
	{
		/// <summary>
		/// A null config yields an empty result whose three tokens are all null, and no browser is
		/// opened.
		/// </summary>
		[Obsolete]
		public async Task<AuthorizeOpenIdResult> Login(string username, string configUri)
		{
			try
			{
				var config = OpenIdConfig.FromConfigUri(configUri);

				if (config == null)
					return new AuthorizeOpenIdResult();

				var browser = ServiceLocator.Current.Resolve<IBrowser>();
				var handler = ServiceLocator.Current.Resolve<IMessageHandlerFactory>().Create();

				// One flag, ValidateAtHash, turns on both the access token hash check and the
				// authorization code hash check.
				var policy = new Policy
				{
					RequireAccessTokenHash = config.ValidateAtHash,
					RequireAuthorizationCodeHash = config.ValidateAtHash
				};

				OidcClientOptions options;

				// The two option sets differ only in ClientSecret. An empty-string secret takes
				// the else branch, which leaves ClientSecret unset. A null secret also lands here,
				// because null differs from the empty string, and the ternary passes that null
				// through.
				if (config.ClientSecret != "")
				{
					options = new OidcClientOptions
					{
						Authority = config.AuthorityUri,
						ClientId = config.ClientId,
						ClientSecret = config.ClientSecret != "" ? config.ClientSecret : null,
						Scope = config.Scope,
						Browser = browser,
						RedirectUri = config.RedirectUri,
						Flow = OidcClientOptions.AuthenticationFlow.AuthorizationCode,
						ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect,
						BackchannelHandler = handler,
						RefreshTokenInnerHttpHandler = handler,
						Policy = policy
					};
				}
				else
				{
					options = new OidcClientOptions
					{
						Authority = config.AuthorityUri,
						ClientId = config.ClientId,
						Scope = config.Scope,
						RedirectUri = config.RedirectUri,
						Browser = browser,
						Flow = OidcClientOptions.AuthenticationFlow.AuthorizationCode,
						ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect,
						BackchannelHandler = handler,
						RefreshTokenInnerHttpHandler = handler,
						Policy = policy
					};
				}

				// With IsOkta set, registration_endpoint is left out of discovery endpoint
				// validation, so discovery does not check that endpoint's address.
				if (config.IsOkta)
					options.Policy.Discovery.EndpointValidationExcludeList.Add("registration_endpoint");

				var oidcClient = new OidcClient(options);

				// Extra parameters for the authorize request. prompt and access_token_manager_id
				// are added only when the config gives non-empty values. login_hint is added only
				// when the LoginHint flag is true and username is non-empty.
				var frontChannelExtraParameters = new Dictionary<string, string>();
				if (!string.IsNullOrEmpty(config.Prompt))
					frontChannelExtraParameters.Add("prompt", config.Prompt);
				if (config.LoginHint && !string.IsNullOrEmpty(username))
					frontChannelExtraParameters.Add("login_hint", username);
				if (!string.IsNullOrEmpty(config.AccessTokenManagerId))
					frontChannelExtraParameters.Add("access_token_manager_id", config.AccessTokenManagerId);

				options.LoadProfile = config.LoadProfile;

				IdentityModel.OidcClient.LoginResult loginResult;
				// Both branches turn off discovery endpoint validation for IsGoogle configs and
				// send the same LoginRequest. Only the else branch, reached when ClientSecret is
				// null, sets RequireAccessTokenHash from ValidateAtHash again after login returns.
				if (config.ClientSecret != null)
				{
					options.Policy.Discovery.ValidateEndpoints = !config.IsGoogle;
					loginResult = await oidcClient.LoginAsync(new LoginRequest
					{
						FrontChannelExtraParameters = frontChannelExtraParameters
					}).ConfigureAwait(false);
				}
				else
				{
					options.Policy.Discovery.ValidateEndpoints = !config.IsGoogle;
					loginResult = await oidcClient.LoginAsync(new LoginRequest
					{
						FrontChannelExtraParameters = frontChannelExtraParameters
					}).ConfigureAwait(false);
					options.Policy.RequireAccessTokenHash = config.ValidateAtHash;
				}

				// An error result is logged rather than thrown and is still mapped below, so the
				// caller receives whatever tokens it carries.
				if (loginResult.IsError)
					LogException(new Exception("OidcClient login error: " + loginResult.Error));

				// With the IdToken flag set, the identity token also fills AccessToken. For
				// example, IdToken true gives IdentityToken and AccessToken the same value, and
				// RefreshToken is unchanged.
				var result = new AuthorizeOpenIdResult
				{
					IdentityToken = loginResult?.IdentityToken,
					AccessToken = config.IdToken ? loginResult?.IdentityToken : loginResult?.AccessToken,
					RefreshToken = loginResult?.RefreshToken
				};

				return result;
			}
			catch (Exception ex)
			{
				LogException(ex);
				return new AuthorizeOpenIdResult();
			}
		}

		/// <summary>
		/// Resolves the analytics service on every call and hands it the exception.
		/// </summary>
		private void LogException(Exception exception)
		{
			ServiceLocator.Current.Resolve<IAnalyticsService>().TrackError(exception);
		}

		/// <summary>
		/// An empty refresh token or a config that cannot be parsed returns an empty result before
		/// any network call. Otherwise only the back channel is used: no Browser, Flow or
		/// ResponseMode is set on the options.
		/// </summary>
		public async Task<AuthorizeOpenIdResult> Refresh(string refreshToken, string configUri)
		{
			try
			{
				if (string.IsNullOrEmpty(refreshToken))
					return new AuthorizeOpenIdResult();

				var config = OpenIdConfig.FromConfigUri(configUri);

				if (config == null)
					return new AuthorizeOpenIdResult();

				var browser = ServiceLocator.Current.Resolve<IBrowser>();
				var handler = ServiceLocator.Current.Resolve<IMessageHandlerFactory>().Create();

				var options = new OidcClientOptions();
				options.Authority = config.AuthorityUri;
				options.ClientId = config.ClientId;
				options.Scope = config.Scope;
				options.RedirectUri = config.RedirectUri;
				options.BackchannelHandler = handler;
				options.RefreshTokenInnerHttpHandler = handler;

				if (config.IsOkta)
					options.Policy.Discovery.EndpointValidationExcludeList.Add("registration_endpoint");
				// For IsGoogle configs, discovery endpoint validation is turned off before the
				// client is created.
				if (config.IsGoogle)
					options.Policy.Discovery.ValidateEndpoints = false;

				var oidcClient = new OidcClient(options);

				// access_token_manager_id is the only extra parameter sent with the refresh
				// request, and only when configured.
				var frontChannelExtraParameters = new Dictionary<string, string>();
				if (!string.IsNullOrEmpty(config.AccessTokenManagerId))
					frontChannelExtraParameters.Add("access_token_manager_id", config.AccessTokenManagerId);

				options.LoadProfile = config.LoadProfile;
				options.Policy.RequireAccessTokenHash = config.ValidateAtHash;
				var refreshResult = await oidcClient.RefreshTokenAsync(refreshToken, frontChannelExtraParameters).ConfigureAwait(false);

				if (refreshResult.IsError)
					LogException(new Exception("OidcClient refresh error: " + refreshResult.Error));

				// Tokens are mapped the same way as in Login, including the IdToken substitution.
				var result = new AuthorizeOpenIdResult
				{
					IdentityToken = refreshResult?.IdentityToken,
					AccessToken = config.IdToken ? refreshResult?.IdentityToken : refreshResult?.AccessToken,
					RefreshToken = refreshResult?.RefreshToken
				};

				return result;
			}
			catch (Exception ex)
			{
				LogException(ex);
				return new AuthorizeOpenIdResult();
			}
		}

		/// <summary>
		/// An empty identity token or a null config makes Logout return at once and do nothing.
		/// </summary>
		public async Task Logout(string identityToken, string configUri)
		{
			try
			{
				if (string.IsNullOrEmpty(identityToken))
					return;

				var config = OpenIdConfig.FromConfigUri(configUri);

				if (config == null)
					return;

				var browser = ServiceLocator.Current.Resolve<IBrowser>();
				var handler = ServiceLocator.Current.Resolve<IMessageHandlerFactory>().Create();

				// The PingSlo path returns straight after the browser attempt, so no OidcClient
				// logout is issued.
				if (config.PingSlo)
				{
					await LogoutViaPingSlo(config, browser, handler);
					return;
				}

				// PostLogoutRedirectUri reuses the config's RedirectUri, and the identity token is
				// passed below as IdTokenHint.
				var options = new OidcClientOptions();
				options.Authority = config.AuthorityUri;
				options.ClientId = config.ClientId;
				options.PostLogoutRedirectUri = config.RedirectUri;
				options.Browser = browser;
				options.Flow = OidcClientOptions.AuthenticationFlow.AuthorizationCode;
				options.ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect;
				options.BackchannelHandler = handler;

				if (config.IsOkta)
					options.Policy.Discovery.EndpointValidationExcludeList.Add("registration_endpoint");

				var oidcClient = new OidcClient(options);

				options.LoadProfile = config.LoadProfile;
				options.Policy.RequireAccessTokenHash = config.ValidateAtHash;
				await oidcClient.LogoutAsync(new LogoutRequest
				{
					IdTokenHint = identityToken
				}).ConfigureAwait(false);

			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		}

		/// <summary>
		/// Logging out via PingFederate SLO
		/// </summary>
		/// <param name="config">OpenId configuration</param>
		/// <param name="browser">Browser interface</param>
		/// <param name="handler">Message handler for HTTP messages</param>
		private async Task LogoutViaPingSlo(OpenIdConfig config, IBrowser browser, HttpMessageHandler handler)
		{
			try
			{
				// Reads the discovery document with the shared handler and stops quietly on a
				// discovery error or a missing ping_end_session_endpoint value. Exceptions here
				// are swallowed without reaching analytics.
				var discoveryClient = new DiscoveryClient(config.AuthorityUri, handler);
				var discoveryDoc = await discoveryClient.GetAsync();

				if (discoveryDoc.IsError)
				{
					// do not attempt a logout
					return;
				}

				string sloUrl = discoveryDoc.TryGetString("ping_end_session_endpoint");
				if (string.IsNullOrEmpty(sloUrl))
				{
					// no slo url, do not attempt a logout
					return;
				}

				// The end URL is empty, and the browser is shown for at most 30 seconds. The
				// result of InvokeAsync is ignored.
				var optionsLogout = new BrowserOptions(sloUrl, string.Empty);
				optionsLogout.Timeout = TimeSpan.FromSeconds(30);
				optionsLogout.DisplayMode = DisplayMode.Visible;

				await browser.InvokeAsync(optionsLogout);

			}
			catch (Exception)
			{
			}
		}
	}
}
