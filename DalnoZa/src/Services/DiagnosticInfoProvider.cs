/*
 * Gathers app, device, connectivity and display details through Xamarin.Essentials. It renders
 * them either as labeled text sections appended to a caller's StringBuilder or as a compact JSON
 * object. The text form also lists network access and the API and auth endpoints. The JSON form
 * carries only the platform values, through the DiagnosticInfo shape.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using Xamarin.Essentials;

namespace DalnoZa.Services
{
    public class DiagnosticInfoProvider : IDiagnosticInfoProvider
    {
        private readonly ISettingsService _settingsService;
        private readonly IConfiguration _configuration;

        public DiagnosticInfoProvider(ISettingsService settingsService, IConfigurationProvider configurationProvider)
        {
            _settingsService = settingsService;
            // The configuration is captured once here, so a later environment switch through
            // SetByUsername is not reflected by this instance.
            _configuration = configurationProvider.Get();
        }

        /// <summary>
        /// Writes into the caller's builder rather than returning text, so the output can follow
        /// other content; each section starts with a blank line and a dashed header.
        /// </summary>
        public void Append(StringBuilder b)
        {
            b.AppendLine();
            b.AppendLine("--- App Info ---");
            b.Append("Name: ");
            b.AppendLine(AppInfo.Name);
            b.Append("Package Name: ");
            b.AppendLine(AppInfo.PackageName);
            b.Append("Version: ");
            b.AppendLine(AppInfo.VersionString);
            b.Append("Build string: ");
            b.AppendLine(AppInfo.BuildString);

            b.AppendLine();
            b.AppendLine("--- Device Info ---");
            b.Append("Manufacturer: ");
            b.AppendLine(DeviceInfo.Manufacturer);
            b.Append("Model: ");
            b.AppendLine(DeviceInfo.Model);
            b.Append("Name: ");
            b.AppendLine(DeviceInfo.Name);
            b.Append("Device type: ");
            b.AppendLine(DeviceInfo.DeviceType.ToString());
            b.Append("Idiom: ");
            b.AppendLine(DeviceInfo.Idiom.ToString());
            b.Append("Platform: ");
            b.AppendLine(DeviceInfo.Platform.ToString());
            b.Append("Version: ");
            b.AppendLine(DeviceInfo.VersionString);

            b.AppendLine();
            b.AppendLine("--- Connectivity ---");
            b.Append("Network access: ");
            b.AppendLine(Connectivity.NetworkAccess.ToString());
            // Profiles are numbered from 0 in enumeration order, one line each; with no profiles,
            // only the network access line appears.
            int i = 0;
            foreach (var p in Connectivity.ConnectionProfiles)
            {
                b.Append("Connection profile ");
                b.Append(i);
                b.Append(": ");
                b.AppendLine(p.ToString());
                i++;
            }

            b.AppendLine();
            b.AppendLine("--- Screen Info ---");
            b.Append("Keep screen on: ");
            b.AppendLine(DeviceDisplay.KeepScreenOn.ToString());
            b.Append("Density: ");
            // Numeric display values are formatted with the current culture, so decimal separators
            // can differ between devices.
            b.AppendLine(DeviceDisplay.MainDisplayInfo.Density.ToString());
            b.Append("Width: ");
            b.AppendLine(DeviceDisplay.MainDisplayInfo.Width.ToString());
            b.Append("Height: ");
            b.AppendLine(DeviceDisplay.MainDisplayInfo.Height.ToString());
            b.Append("Orientation: ");
            b.AppendLine(DeviceDisplay.MainDisplayInfo.Orientation.ToString());
            b.Append("Rotation: ");
            b.AppendLine(DeviceDisplay.MainDisplayInfo.Rotation.ToString());

            b.AppendLine();
            b.AppendLine("--- Settings ---");
            // Shows the value saved under "apiBaseUri" in settings, or an empty string when none
            // is saved, next to the configuration's own value so the two can be compared.
            b.Append("Api Base Uri (configured): ");
            b.AppendLine(_settingsService.Get("apiBaseUri") ?? string.Empty);
            b.Append("Api Base Uri (default): ");
            b.AppendLine(_configuration.ApiBaseUri);
            b.Append("Auth Base Uri: ");
            b.AppendLine(_configuration.AuthBaseUri);
        }

        /// <summary>
        /// Builds the JSON from the same platform calls as Append but leaves out network access and
        /// the settings section.
        /// </summary>
        public string AsJson()
        {
            // Connection profiles become their enum names in an array, which is empty when there
            // are none.
            var diagnosticInfo = new DiagnosticInfo
            {
                AppName = AppInfo.Name,
                AppVersion = AppInfo.VersionString,
                AppBuild = AppInfo.BuildString,
                AppPackageName = AppInfo.PackageName,
                DeviceManufacturer = DeviceInfo.Manufacturer,
                DeviceModel = DeviceInfo.Model,
                DeviceName = DeviceInfo.Name,
                DeviceType = DeviceInfo.DeviceType.ToString(),
                DeviceIdiom = DeviceInfo.Idiom.ToString(),
                DevicePlatform = DeviceInfo.Platform.ToString(),
                DeviceVersion = DeviceInfo.VersionString,
                DisplayKeepOn = DeviceDisplay.KeepScreenOn.ToString(),
                DisplayDensity = DeviceDisplay.MainDisplayInfo.Density.ToString(),
                DisplayWidth = DeviceDisplay.MainDisplayInfo.Width.ToString(),
                DisplayHeight = DeviceDisplay.MainDisplayInfo.Height.ToString(),
                DisplayOrientation = DeviceDisplay.MainDisplayInfo.Orientation.ToString(),
                DisplayRotation = DeviceDisplay.MainDisplayInfo.Rotation.ToString(),
                Connectivity = Connectivity.ConnectionProfiles.Select(p => p.ToString()).ToArray(),
            };

            // Formatting.None yields a single line with no indentation.
            return JsonConvert.SerializeObject(diagnosticInfo, Formatting.None);
        }
    }

    /// <summary>
    /// Serialization shape for AsJson; every value is converted to a string first, so the JSON
    /// holds text rather than numbers or enum codes.
    /// </summary>
    public class DiagnosticInfo
    {
        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string AppBuild { get; set; }
        public string AppPackageName { get; set; }
        public string DeviceManufacturer { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public string DeviceIdiom { get; set; }
        public string DevicePlatform { get; set; }
        public string DeviceVersion { get; set; }
        public string DisplayKeepOn { get; set; }
        public string DisplayDensity { get; set; }
        public string DisplayWidth { get; set; }
        public string DisplayHeight { get; set; }
        public string DisplayOrientation { get; set; }
        public string DisplayRotation { get; set; }
        /// <summary>
        /// One element per reported connection profile.
        /// </summary>
        public string[] Connectivity { get; set; }
    }
}
