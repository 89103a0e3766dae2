using System;
using System.Threading.Tasks;

namespace DalnoZa.Services
{
    /// <summary>
    /// Key/value settings that survive restarts; the secure ones hold tokens and passwords.
    /// </summary>
    public interface ISettingsService
    {
        Task<string> GetSecure(string key);
        Task SetSecure(string key, string value);

        bool HasKey(string key);

        string Get(string key);
        void Set(string key, string value);

        int? GetInt(string key);
        void SetInt(string key, int? value);

        bool? GetBool(string key);
        void SetBool(string key, bool? value);

        DateTime? GetDateTime(string key);
        void SetDateTime(string key, DateTime? value);

        void Clear();
    }
}
