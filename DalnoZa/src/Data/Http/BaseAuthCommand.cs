/*
 * Builds absolute URIs from the configured AuthBaseUri and a relative path, inserting a slash when
 * the base lacks one. The configuration is read again on each call.
 */
using System;
using DalnoZa.Services;

namespace DalnoZa.Data.Http
{
	public abstract class BaseAuthCommand
	{
		private readonly IConfigurationProvider _configurationProvider;

		protected BaseAuthCommand()
		{
			_configurationProvider = ServiceLocator.Current.Resolve<IConfigurationProvider>();
		}

		protected string GetUri(string relativeUri)
		{
			var auth = _configurationProvider.Get();
			var baseUri = auth.AuthBaseUri;
			if (!baseUri.EndsWith("/", StringComparison.InvariantCulture))
				baseUri += "/";
			return baseUri + relativeUri;
		}
	}
}
