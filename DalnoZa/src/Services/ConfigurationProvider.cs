/*
 * Chooses the active environment from a list embedded as JSON in the assembly. The chosen name is
 * kept in settings and resolved lazily. SetByUsername picks an environment from the suffix of a
 * login name, strips that suffix and saves the name. When the name differs from the one loaded, it
 * swaps the lazy value and broadcasts "ConfigurationChanged".
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace DalnoZa.Services
{
    public class ConfigurationProvider : IConfigurationProvider
    {
        private const string ResourceName = "DalnoZa.Resources.configurations.json";
        private readonly ISettingsService _settingsService;
        /// <summary>
        /// Not readonly because it is replaced when the environment changes, so the next Get
        /// re-reads settings.
        /// </summary>
        private Lazy<Configuration> _configuration;

        public ConfigurationProvider(ISettingsService settingsService)
        {
            _settingsService = settingsService;

            _configuration = new Lazy<Configuration>(GetConfigurationFromSettings);
        }

        public IConfiguration Get()
        {
            return _configuration.Value;
        }

        public void SetByUsername(string usernameWithConfiguration, out string username)
        {
            if (usernameWithConfiguration == null)
            {
                usernameWithConfiguration = string.Empty;
            }

            var configuration = GetConfigurationFromUsername(usernameWithConfiguration);

            // Only happens when no indicator matches and the list has no entry without an
            // indicator.
            if (configuration == null)
            {
                throw new Exception("Unable to get configuration.");
            }

            username = RemoveConfigurationFromUsername(usernameWithConfiguration, configuration);

            _settingsService.Set("configuration", configuration.Name);

            // The setting is saved first, but an unchanged environment skips the reload and the
            // change message.
            if (_configuration.IsValueCreated)
            {
                if (string.Equals(_configuration.Value?.Name, configuration?.Name, StringComparison.Ordinal))
                {
                    return;
                }
            }

            _configuration = new Lazy<Configuration>(GetConfigurationFromSettings);

            var messageService = ServiceLocator.Current.Resolve<IMessageService>();

            messageService.Send("ConfigurationChanged");
        }

        private string RemoveConfigurationFromUsername(string username, Configuration configuration)
        {
            var indicator = configuration.Indicator;

            if (indicator == null)
            {
                return username;
            }

            if (indicator.LastIndexOf(indicator, StringComparison.Ordinal) == -1)
            {
                return username;
            }

            // Relies on the caller having matched the indicator with EndsWith, so the suffix is
            // exactly the last indicator-length characters; for example, "user@test" with
            // indicator "@test" becomes "user".
            return username.Substring(0, username.Length - indicator.Length);
        }

        private Configuration GetConfigurationFromSettings()
        {
            // With no saved choice the "production" entry is used; an unknown name yields null.
            var configurationName = _settingsService.Get("configuration") ?? "production";
            var configurations = LoadConfigurations();

            return configurations?.FirstOrDefault(c => string.Equals(c.Name, configurationName, StringComparison.Ordinal));
        }

        private Configuration GetConfigurationFromUsername(string usernameWithConfiguration)
        {
            var configurations = LoadConfigurations();
            var correspondingConfiguration = configurations.Where(c => c.Indicator != null);

            // The first matching suffix in file order wins, so an indicator that is a suffix of
            // another must come after it.
            foreach (var candidateConfiguration in correspondingConfiguration)
            {
                if (usernameWithConfiguration.EndsWith(candidateConfiguration.Indicator, StringComparison.Ordinal))
                {
                    return candidateConfiguration;
                }
            }

            // An entry without an indicator serves as the default for plain usernames.
            return configurations.FirstOrDefault(c => c.Indicator == null);
        }

        private Configuration[] LoadConfigurations()
        {
            // Parses the embedded resource anew on each call; nothing is cached here.
            using (var stream = GetType().Assembly.GetManifestResourceStream(ResourceName))
            using (var streamReader = new StreamReader(stream))
            using (var jsonReader = new JsonTextReader(streamReader))
            {
                return JsonSerializer.CreateDefault().Deserialize<Configuration[]>(jsonReader);
            }
        }

    }
}
