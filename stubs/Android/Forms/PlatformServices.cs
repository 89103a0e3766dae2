// Stand-in for the platform services of Xamarin.Forms' Android backend, headless: main-thread work
// and timers go to the main looper, animation frames come from it every 16 ms, named sizes are
// Android's text sizes, the screen is the headless device's (Android.Util.DisplayMetrics), and the
// system styles are plain Label styles. Forms.Init installs them.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Util;
using Xamarin.Forms.Internals;

[assembly: Xamarin.Forms.Dependency (typeof (Xamarin.Forms.Platform.Android.ResourcesProvider))]

namespace Xamarin.Forms.Platform.Android
{
	sealed class AndroidPlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient ();

		public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

		public string RuntimePlatform => Device.Android;

		/// <summary>
		/// Always Light in this stub, while Xamarin.Forms reads the night mode of the device's
		/// configuration.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread (Action action) => Looper.MainLooper.Post (action);

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			var looper = Looper.MainLooper;
			void Tick ()
			{
				if (callback ())
					looper.Post (Tick, (long) interval.TotalMilliseconds);
			}
			looper.Post (Tick, (long) interval.TotalMilliseconds);
		}

		public Ticker CreateTicker () => new LooperTicker ();

		/// <summary>The app's assemblies, all loaded as on a device: the loaded ones and those they name.</summary>
		public Assembly [] GetAssemblies ()
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				foreach (var name in assembly.GetReferencedAssemblies ())
					try {
						Assembly.Load (name);
					} catch (IOException) {
					}
			return AppDomain.CurrentDomain.GetAssemblies ();
		}

		public string GetHash (string input) => Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (input))).ToLowerInvariant ();

		public string GetMD5Hash (string input) => GetHash (input);

		/// <summary>
		/// The stub ignores targetElementType and useOldSizes and gives one fixed size per name,
		/// whereas Xamarin.Forms changes its sizes with both arguments.
		/// </summary>
		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Default:
				return 14;
			case NamedSize.Micro:
				return 10;
			case NamedSize.Small:
				return 14;
			case NamedSize.Medium:
				return 18;
			case NamedSize.Large:
				return 22;
			case NamedSize.Body:
				return 16;
			case NamedSize.Caption:
				return 12;
			case NamedSize.Header:
				return 96;
			case NamedSize.Subtitle:
				return 16;
			case NamedSize.Title:
				return 24;
			default:
				throw new ArgumentOutOfRangeException (nameof (size));
			}
		}

		/// <summary>
		/// Every name gives Color.Default here, whereas Xamarin.Forms looks up its named platform
		/// colors.
		/// </summary>
		public Color GetNamedColor (string name) => Color.Default;

		public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync (uri, cancellationToken);

		/// <summary>
		/// A folder on disk stands in for Xamarin.Forms' isolated storage for the application.
		/// </summary>
		public IIsolatedStorageFile GetUserStoreForApplication () => new FolderStore (AppDataFolder ("IsolatedStorage"));

		/// <summary>
		/// Only writes the link to the console, whereas Xamarin.Forms starts an activity to view
		/// it.
		/// </summary>
		public void OpenUriAction (Uri uri) => Console.WriteLine ("open uri: " + uri);

		public void QuitApplication () => Looper.MainLooper.Quit ();

		// No renderer measures a view on the headless device.
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (Size.Zero);

		/// <summary>A folder in the app's data folder, which DALNOZA_APPDATA moves (as for Xamarin.Essentials).</summary>
		static string AppDataFolder (string name)
		{
			var root = Environment.GetEnvironmentVariable ("DALNOZA_APPDATA");
			if (string.IsNullOrEmpty (root))
				root = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "DalnoZa");
			return Directory.CreateDirectory (Path.Combine (root, name)).FullName;
		}

		sealed class FolderStore : IIsolatedStorageFile
		{
			readonly string root;

			public FolderStore (string root)
			{
				this.root = root;
			}

			string PathOf (string path) => Path.Combine (root, path);

			public Task CreateDirectoryAsync (string path) => Task.FromResult (Directory.CreateDirectory (PathOf (path)));

			public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (PathOf (path)));

			public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (PathOf (path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (PathOf (path))));

			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => OpenFileAsync (path, mode, access, FileShare.Read);

			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream> (new FileStream (PathOf (path), mode, access, share));
		}
	}

	/// <summary>Animation frames: while Forms runs animations, a signal every 16 ms on the main looper.</summary>
	sealed class LooperTicker : Ticker
	{
		int generation;

		protected override void EnableTimer ()
		{
			var mine = ++generation;
			void Frame ()
			{
				if (mine != generation)
					return;
				SendSignals ();
				Looper.MainLooper.Post (Frame, 16);
			}
			Looper.MainLooper.Post (Frame, 16);
		}

		protected override void DisableTimer () => generation++;
	}

	sealed class AndroidDeviceInfo : DeviceInfo
	{
		readonly DisplayMetrics metrics;

		public AndroidDeviceInfo (DisplayMetrics metrics)
		{
			this.metrics = metrics;
			CurrentOrientation = metrics.HeightPixels >= metrics.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
		}

		public override Size PixelScreenSize => new Size (metrics.WidthPixels, metrics.HeightPixels);

		public override Size ScaledScreenSize => new Size (metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);

		public override double ScalingFactor => metrics.Density;
	}

	/// <summary>The system styles (Device.Styles) that pages name as dynamic resources.</summary>
	sealed class ResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources ()
		{
			return new ResourceDictionary {
				[Device.Styles.BodyStyleKey] = LabelStyle (NamedSize.Body),
				[Device.Styles.TitleStyleKey] = LabelStyle (NamedSize.Large),
				[Device.Styles.SubtitleStyleKey] = LabelStyle (NamedSize.Medium),
				[Device.Styles.CaptionStyleKey] = LabelStyle (NamedSize.Small),
				[Device.Styles.ListItemTextStyleKey] = LabelStyle (NamedSize.Medium),
				[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle (NamedSize.Small),
			};
		}

		static Style LabelStyle (NamedSize size)
		{
			var style = new Style (typeof (Label));
			style.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize (size, typeof (Label)) });
			return style;
		}
	}
}
