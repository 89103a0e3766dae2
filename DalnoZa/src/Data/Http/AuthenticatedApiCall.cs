/*
 * Provides base classes for API requests that carry a bearer token. Execute wraps one logical call
 * in background-task, network-indicator and stopwatch scopes. It builds the request through the
 * subclass's CreateRequestMessage and attaches the token, Accept-Language and ETag headers before
 * sending it. On 401 it asks IRefreshAccessTokenCommand once and resends a newly built message; a
 * second 401 or a refresh Failure leads to logout. On 403 it records the "x-reason" header and may
 * log out. Only a 200 reaches OnHttpResponseOk, where the generic subclass deserializes JSON into
 * Response and captures the ETag; callers otherwise inspect ResponseStatusCode.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DalnoZa.Services;
using DalnoZa.Utilities;
using IdentityModel.Client;

namespace DalnoZa.Data.Http
{
	public abstract class AuthenticatedApiCall
	{
		private readonly ISettingsService _settingsService;
		private readonly IHttpClientProvider _clientProvider;
		private readonly INetworkActivityIndicator _activityIndicator;
		private readonly IBackgroundableTask _backgroundableTask;
		private readonly IStopwatchFactory _stopwatchFactory;

		/// <summary>
		/// When true, a 401 on the retry or a refresh Failure runs the logout command.
		/// </summary>
		public bool AutoLogoutOnUnauthorized { get; set; } = true;

		public bool AutoLogoutOnForbidden { get; set; } = true;

		private string _overrideAccessToken;

		/// <summary>
		/// A non-empty value switches off both auto-logout flags. Setting it back to null or empty
		/// does not switch them on again.
		/// </summary>
		public string OverrideAccessToken
		{
			get
			{
				return _overrideAccessToken;
			}

			set
			{
				_overrideAccessToken = value;

				if (!string.IsNullOrEmpty(value))
				{
					AutoLogoutOnUnauthorized = false;
					AutoLogoutOnForbidden = false;
				}
			}
		}

		public bool AutoAcceptLanguage { get; set; } = true;

		/// <summary>
		/// Reset to null at the start of each attempt, so it stays null if an exception occurs
		/// before a response arrives.
		/// </summary>
		public HttpStatusCode? ResponseStatusCode { get; private set; }

		/// <summary>
		/// Set only from a 403 that carries an "x-reason" header. Execute does not clear it, so it
		/// can hold a value from an earlier run.
		/// </summary>
		public string ResponseStatusCodeReason { get; private set; }

		public virtual string DebugDescription => null;

		/// <summary>
		/// Dependencies come from ServiceLocator.Current, so the locator must be set up before any
		/// subclass is constructed.
		/// </summary>
		protected AuthenticatedApiCall()
		{
			var serviceLocator = ServiceLocator.Current;
			_settingsService = serviceLocator.Resolve<ISettingsService>();
			_clientProvider = serviceLocator.Resolve<IHttpClientProvider>();
			_activityIndicator = serviceLocator.Resolve<INetworkActivityIndicator>();
			_backgroundableTask = serviceLocator.Resolve<IBackgroundableTask>();
			_stopwatchFactory = serviceLocator.Resolve<IStopwatchFactory>();
		}

		public virtual async Task Execute()
		{
			using (_backgroundableTask.Start())
			using (_activityIndicator.Start())
			using (_stopwatchFactory.Start(nameOf: NameOf(), comment: DebugDescription))
			{
				try
				{
					// Limits each Execute to exactly one refresh-and-resend cycle.
					var isRetry = false;

					while (true)
					{
						ResponseStatusCode = null;

						// A new message is created on every pass because HttpClient refuses to
						// send the same HttpRequestMessage twice.
						using (var message = CreateRequestMessage())
						{
							var authToken = OverrideAccessToken;

							if (string.IsNullOrEmpty(authToken))
							{
								// The stored token is read again on every pass, so the retry uses
								// whatever is stored after the refresh command has run.
								authToken = await _settingsService.GetSecure("auth.token").ConfigureAwait(false);
							}

							// With no token at all, the request is sent without an Authorization
							// header.
							if (!string.IsNullOrEmpty(authToken))
							{
								message.SetBearerToken(authToken);
							}

							AddAcceptLanguageIfAppropriate(message);
							AddEtagIfAppropriate(message);

							using (var responseObj = await _clientProvider.GetClient().SendAsync(message).ConfigureAwait(false))
							{
								ResponseStatusCode = responseObj.StatusCode;

								// 403 is checked before 401 and ends the call without any refresh
								// attempt.
								if (ResponseStatusCode == HttpStatusCode.Forbidden)
								{
									HandleForbidden(responseObj);

									return;
								}

								if (ResponseStatusCode == HttpStatusCode.Unauthorized)
								{
									if (isRetry)
									{
										HandleUnauthorized();

										return;
									}

									isRetry = true;

									var refreshAccessTokenCommand = ServiceLocator.Current.Resolve<IRefreshAccessTokenCommand>();
									// Passes the token that was just rejected. Failure logs out,
									// Error returns without logout, and any other result loops to
									// resend. For example: 401, then refresh succeeds, then
									// resend; a second 401 then calls HandleUnauthorized.
									var result = await refreshAccessTokenCommand.Execute(authToken).ConfigureAwait(false);

									if (result == RefreshAccessTokenResult.Failure)
									{
										HandleUnauthorized();

										return;
									}

									if (result == RefreshAccessTokenResult.Error)
									{
										return;
									}

									continue;
								}

								// Any other status ends the call here, including a 304 answering
								// If-None-Match, so the generic Response stays null.
								if (ResponseStatusCode != HttpStatusCode.OK)
								{
									return;
								}

								await OnHttpResponseOk(responseObj).ConfigureAwait(false);

								return;
							}
						}
					}
				}
				catch (Exception)
				{
					return;
				}
			}
		}

		/// <summary>
		/// A non-empty "apiBaseUri" setting takes precedence over the configured ApiBaseUri.
		/// </summary>
		private string GetBaseUri()
		{
			var uri = _settingsService.Get("apiBaseUri");

			return !string.IsNullOrEmpty(uri) ? uri : ServiceLocator.Current.Resolve<IConfigurationProvider>().Get().ApiBaseUri;
		}

		/// <summary>
		/// Adds a slash only when one is missing. For example, base "api" with "items" gives
		/// "api/items", and base "api/" gives the same.
		/// </summary>
		protected virtual string GetUri(string relativeUri)
		{
			var baseUri = GetBaseUri();

			if (!baseUri.EndsWith("/", StringComparison.InvariantCulture))
			{
				baseUri += "/";
			}

			return baseUri + relativeUri;
		}

		/// <summary>
		/// For culture "en-US" this adds "en-US" and then "en". For a neutral culture such as "fr"
		/// the two values are equal, so only one entry is added. TryParseAdd silently skips values
		/// it cannot parse.
		/// </summary>
		private void AddAcceptLanguageIfAppropriate(HttpRequestMessage message)
		{
			if (!AutoAcceptLanguage)
			{
				return;
			}

			var currentUICulture = System.Globalization.CultureInfo.CurrentUICulture;

			var uiCulture = currentUICulture.Name;
			var uiLangugae = currentUICulture.TwoLetterISOLanguageName;

			message.Headers.AcceptLanguage.TryParseAdd(uiCulture);

			if (uiCulture != uiLangugae)
			{
				message.Headers.AcceptLanguage.TryParseAdd(uiLangugae);
			}
		}

		private void HandleUnauthorized()
		{
			if (!AutoLogoutOnUnauthorized) return;

			var logoutCommand = ServiceLocator.Current.Resolve<ILogoutCommand>();
			logoutCommand.Execute();
		}

		/// <summary>
		/// The reason is captured even when AutoLogoutOnForbidden is false, so callers can still
		/// read it.
		/// </summary>
		private void HandleForbidden(HttpResponseMessage responseObj)
		{
			if (responseObj.Headers.TryGetValues("x-reason", out var reasons))
			{
				ResponseStatusCodeReason = reasons.FirstOrDefault();
			}

			if (!AutoLogoutOnForbidden) return;

			var logoutCommand = ServiceLocator.Current.Resolve<ILogoutCommand>();
			logoutCommand.Execute();
		}

		protected abstract HttpRequestMessage CreateRequestMessage();

		/// <summary>
		/// By default the stopwatch label is the runtime type name of the subclass.
		/// </summary>
		protected virtual string NameOf()
		{
			return GetType().Name;
		}

		protected virtual void AddEtagIfAppropriate(HttpRequestMessage request)
		{
		}

		protected virtual Task OnHttpResponseOk(HttpResponseMessage response)
		{
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Adds JSON deserialization of 200 responses into Response, plus an ETag round-trip through
	/// ETagIn and ETagOut.
	/// </summary>
	public abstract class AuthenticatedApiCall<T> : AuthenticatedApiCall where T : class
	{
		public string ETagIn { get; set; }

		public string ETagOut { get; private set; }

		public T Response { get; private set; }

		/// <summary>
		/// Clears results from an earlier run so that a non-200 outcome leaves them null instead of
		/// stale.
		/// </summary>
		public override Task Execute()
		{
			Response = null;
			ETagOut = null;

			return base.Execute();
		}

		protected override async Task OnHttpResponseOk(HttpResponseMessage response)
		{
			using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
			{
				using (var streamReader = new System.IO.StreamReader(stream))
				{
					using (var reader = new Newtonsoft.Json.JsonTextReader(streamReader))
					{
						var serializer = Newtonsoft.Json.JsonSerializer.CreateDefault();

						Response = serializer.Deserialize<T>(reader);

						// ETagOut is set only on 200 responses. EntityTagHeaderValue.Tag keeps the
						// surrounding quotes.
						ETagOut = response.Headers.ETag?.Tag;
					}
				}
			}

			// OnResponseReady is skipped when the body deserializes to null, such as a JSON "null"
			// or an empty body.
			if (Response != null)
			{
				OnResponseReady();
			}
		}

		protected virtual void OnResponseReady()
		{
		}

		protected override void AddEtagIfAppropriate(HttpRequestMessage request)
		{
			base.AddEtagIfAppropriate(request);

			// TryAddWithoutValidation sends the value unchanged, so passing back an earlier
			// ETagOut, quotes included, forms a valid If-None-Match.
			if (ETagIn != null)
			{
				request.Headers.TryAddWithoutValidation("If-None-Match", ETagIn);
			}
		}
	}
}
