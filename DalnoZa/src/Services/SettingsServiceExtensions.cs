/*
 * Reads the "appMode" setting as an AppMode, ignoring case; an absent value means User, and text
 * that names no member makes Enum.Parse throw.
 */
namespace DalnoZa.Services
{
    public static class SettingsServiceExtensions
    {
        public static AppMode GetAppMode(this ISettingsService settingsService)
        {
            var appMode = settingsService.Get("appMode");
            return (AppMode)System.Enum.Parse(typeof(AppMode),  appMode ?? "User", true);
        }
    }
}
