// Stand-in for Xamarin.Essentials' DeviceInfo and DeviceDisplay (the served package throws on this
// runtime). Platform and idiom are the ones the Forms backend reports; manufacturer, model, name and
// OS version are this machine's. The display is the one the Android stand-in's resources describe.
using System;
using System.IO;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        /// <summary>
        /// Read from Linux DMI files, giving "unknown" when a file is absent, unlike the library,
        /// which reports the Android build's manufacturer and model.
        /// </summary>
        public static string Manufacturer => ReadDmi("sys_vendor");

        public static string Model => ReadDmi("product_name");

        public static string Name => Environment.MachineName;

        public static string VersionString => Environment.OSVersion.Version.ToString();

        public static DevicePlatform Platform => new DevicePlatform(Device.RuntimePlatform);

        public static DeviceIdiom Idiom => new DeviceIdiom(Device.Idiom == TargetIdiom.Unsupported ? "Unknown" : Device.Idiom.ToString());

        /// <summary>
        /// Always Physical here, while the library reports Virtual on an emulator.
        /// </summary>
        public static DeviceType DeviceType => DeviceType.Physical;

        static string ReadDmi(string name)
        {
            var path = Path.Combine("/sys/devices/virtual/dmi/id", name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : "unknown";
        }
    }

    public enum DeviceType
    {
        Unknown,
        Physical,
        Virtual
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string _name;

        internal DevicePlatform(string name) => _name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform(Device.Android);

        public static DevicePlatform iOS { get; } = new DevicePlatform(Device.iOS);

        public bool Equals(DevicePlatform other) => string.Equals(_name, other._name, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public readonly struct DeviceIdiom : IEquatable<DeviceIdiom>
    {
        readonly string _name;

        internal DeviceIdiom(string name) => _name = name;

        public static DeviceIdiom Tablet { get; } = new DeviceIdiom(nameof(TargetIdiom.Tablet));

        public bool Equals(DeviceIdiom other) => string.Equals(_name, other._name, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? string.Empty;

        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);

        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// Only stored here; in the library, setting it also keeps the screen on while it is true.
        /// </summary>
        public static bool KeepScreenOn { get; set; }

        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var metrics = Platform.AppContext.Resources.DisplayMetrics;
                // Rotation is always Rotation0 and orientation is guessed from which side is
                // longer, where the library reads the display's actual rotation and orientation.
                return new DisplayInfo(metrics.WidthPixels, metrics.HeightPixels, metrics.Density,
                    metrics.HeightPixels >= metrics.WidthPixels ? DisplayOrientation.Portrait : DisplayOrientation.Landscape,
                    DisplayRotation.Rotation0);
            }
        }
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation, DisplayRotation rotation)
        {
            Width = width;
            Height = height;
            Density = density;
            Orientation = orientation;
            Rotation = rotation;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }

        public DisplayOrientation Orientation { get; }

        public DisplayRotation Rotation { get; }
    }

    public enum DisplayOrientation
    {
        Unknown,
        Portrait,
        Landscape
    }

    public enum DisplayRotation
    {
        Unknown,
        Rotation0,
        Rotation90,
        Rotation180,
        Rotation270
    }
}
