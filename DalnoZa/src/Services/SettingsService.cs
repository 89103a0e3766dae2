/*
 * Stores app settings through Xamarin.Essentials, with plain values in Preferences and sensitive
 * strings in SecureStorage. Across the setters, a null value removes the key instead of storing
 * it. The nullable getters return null for an absent key, so callers can tell that apart from a
 * stored zero or false. Dates are kept as round-trip "o" strings in Preferences, and Clear wipes
 * both stores.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace DalnoZa.Services
{
    public class SettingsService : ISettingsService
    {
        private const string RoundTripFormatString = "o";
        
        public Task<string> GetSecure(string key)
        {
            return SecureStorage.GetAsync(key);
        }
        
        /// <summary>
        /// Null removes the key synchronously and returns a completed task, so callers may await or
        /// block in either case.
        /// </summary>
        public Task SetSecure(string key, string value)
        {
            if (value == null)
            {
                SecureStorage.Remove(key);
                return Task.CompletedTask;
            }

            return SecureStorage.SetAsync(key, value);
        }

        public bool HasKey(string key)
        {
            return Preferences.ContainsKey(key);
        }

        public string Get(string key)
        {
            // Returns null when the key is absent.
            return Preferences.Get(key, null);
        }

        public void Set(string key, string value)
        {
            if (value == null)
            {
                Preferences.Remove(key);
            }
            else
            {
                Preferences.Set(key, value);
            }
        }

        /// <summary>
        /// ContainsKey is checked first, so an absent key gives null while a stored 0 gives 0.
        /// </summary>
        public int? GetInt(string key)
        {
            if (!Preferences.ContainsKey(key))
            {
                return null;
            }
            return Preferences.Get(key, 0);
        }

        public void SetInt(string key, int? value)
        {
            if (value == null)
            {
                Preferences.Remove(key);
            }
            else
            {
                Preferences.Set(key, value.Value);
            }
        }

        public bool? GetBool(string key)
        {
            if (!Preferences.ContainsKey(key))
            {
                return null;
            }
            return Preferences.Get(key, false);
        }

        public void SetBool(string key, bool? value)
        {
            if (value == null)
            {
                Preferences.Remove(key);
            }
            else
            {
                Preferences.Set(key, value.Value);
            }
        }

        /// <summary>
        /// Parses only the exact "o" format in the invariant culture and converts the result to
        /// UTC; an absent key or unparseable text gives null instead of throwing.
        /// </summary>
        public DateTime? GetDateTime(string key)
        {
            var obj = Get(key);

            if (obj == null)
                return null;

            try
            {
                var roundTripParseResult =
                    DateTime.ParseExact(
                        obj,
                        RoundTripFormatString,
                        CultureInfo.InvariantCulture).ToUniversalTime();
            
                return roundTripParseResult;
            }
            catch
            {
                return null;
            }
           
        }

        public void SetDateTime(string key, DateTime? value)
        {
            if (value != null)
            {
                // https://docs.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings#sortable-o
                // The DateTime that is being parsed or formatted must have a Kind property of Local (for .NET Core 2.0+)
                // preserving the timezone offset when serialising an UTC formatted date
                // The 'o' format string will result in the same output
                // https://github.com/dotnet/coreclr/blob/ffce4e4fc3f2f48ec227391b662abaa01f30e598/src/System.Private.CoreLib/src/System/Globalization/DateTimeFormatInfoScanner.cs#L113-L122
                // ReSharper disable once UnusedVariable
                var kindAsLocal = value.Value.Kind;
            }
            
            // Formatted with "o" so that GetDateTime can parse it back exactly; a null value
            // removes the key through Set.
            var valueAsString =
                value == null
                    ? null
                    : value.Value.ToString(RoundTripFormatString, CultureInfo.InvariantCulture);

            Set(key, valueAsString);
        }

        /// <summary>
        /// Removes every key from both stores, including the tokens and the login flag.
        /// </summary>
        public void Clear()
        {
            Preferences.Clear();
            SecureStorage.RemoveAll();
        }
    }
}
