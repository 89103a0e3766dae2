// Stand-in for Xamarin.Forms' Android backend (Xamarin.Forms.Platform.Android): Forms.Init. There
// is no screen: Init installs headless platform services (PlatformServices.cs), so the real Forms
// core runs the app's pages and view models on this runtime, its main-thread work on the looper
// of the thread that called Init. Whoever plays the device pumps that looper (Looper.Loop); a test
// calls Init on its own thread, and tests that do so share one collection, as Forms is global.
using System;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static Context Context { get; private set; }

		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity ?? throw new ArgumentNullException (nameof (activity));
			Looper.PrepareMainLooper ();

			var metrics = activity.Resources.DisplayMetrics;
			Device.PlatformServices = new AndroidPlatformServices ();
			// Animation frames come from this main looper; a ticker left running on a looper that has quit never ticks again.
			Ticker.SetDefault (new LooperTicker ());
			Device.Info = new AndroidDeviceInfo (metrics);
			// As on Android: a display at least 600 dp wide in both directions is a tablet's.
			var smallestWidthDp = Math.Min (metrics.WidthPixels, metrics.HeightPixels) / metrics.Density;
			Device.SetIdiom (smallestWidthDp >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);

			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
			// The backend's types, found by name in the assembly that holds them on a device.
			AppDomain.CurrentDomain.AssemblyResolve -= ResolveBackend;
			AppDomain.CurrentDomain.AssemblyResolve += ResolveBackend;
		}

		static System.Reflection.Assembly ResolveBackend (object sender, ResolveEventArgs args) =>
			new System.Reflection.AssemblyName (args.Name).Name == "Xamarin.Forms.Platform.Android" ? typeof (Forms).Assembly : null;
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target)
			: base (handler, target)
		{
		}

		public ExportRendererAttribute (Type handler, Type target, Type [] supportedVisuals)
			: base (handler, target, supportedVisuals)
		{
		}
	}
}
