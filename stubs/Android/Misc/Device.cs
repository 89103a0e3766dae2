// Stand-in for the device-facing parts of Mono.Android that the Android head names: the headless
// device has no NFC adapter, and its system settings hold nothing. Also the Uri, animators, surface
// views and the HTTP handler (Xamarin.Android.Net), which hands on to .NET's.
using System;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Nfc
{
	[Register ("android/nfc/NfcAdapter", DoNotGenerateAcw = true)]
	public sealed partial class NfcAdapter : Java.Lang.Object
	{
		public const string ActionTechDiscovered = "android.nfc.action.TECH_DISCOVERED";
		public const string ExtraTag = "android.nfc.extra.TAG";

		NfcAdapter ()
		{
		}

		/// <summary>The device's NFC adapter: null, as the headless device has no NFC hardware.</summary>
		public static NfcAdapter GetDefaultAdapter (Context context) => null;

		public void EnableForegroundDispatch (Activity activity, PendingIntent intent, IntentFilter [] filters, string [][] techLists)
		{
		}

		public void DisableForegroundDispatch (Activity activity)
		{
		}
	}

	/// <summary>A discovered tag: its id bytes.</summary>
	[Register ("android/nfc/Tag", DoNotGenerateAcw = true)]
	public sealed partial class Tag : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly byte [] id;

		public Tag (byte [] id)
		{
			this.id = id;
		}

		public byte [] GetId () => id;

		public int DescribeContents () => 0;

		public void WriteToParcel (Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags)
		{
		}
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract partial class Uri : Java.Lang.Object
	{
		string text;

		protected Uri ()
		{
		}

		protected Uri (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public static Uri Parse (string uriString) => new StringUri { text = uriString ?? throw new ArgumentNullException (nameof (uriString)) };

		public override string ToString () => text;

		sealed class StringUri : Uri
		{
		}
	}
}

namespace Android.Provider
{
	public static partial class Settings
	{
		/// <summary>The system settings: the headless device has none set.</summary>
		public static partial class System
		{
			public static string GetString (ContentResolver resolver, string name) => null;
		}
	}
}

namespace Android.Animation
{
	[Register ("android/animation/Animator", DoNotGenerateAcw = true)]
	public abstract partial class Animator : Java.Lang.Object
	{
		[Register ("android/animation/Animator$AnimatorListener", DoNotGenerateAcw = true)]
		public interface IAnimatorListener : IJavaObject
		{
			void OnAnimationCancel (Animator animation);

			void OnAnimationEnd (Animator animation);

			void OnAnimationRepeat (Animator animation);

			void OnAnimationStart (Animator animation);
		}
	}

	[Register ("android/animation/StateListAnimator", DoNotGenerateAcw = true)]
	public partial class StateListAnimator : Java.Lang.Object
	{
	}
}

namespace Android.Views
{
	public enum SurfaceType
	{
		Normal = 0,
		PushBuffers = 3,
	}

	[Register ("android/view/SurfaceHolder", DoNotGenerateAcw = true)]
	public interface ISurfaceHolder : IJavaObject
	{
		void AddCallback (ISurfaceHolderCallback callback);

		void SetType (SurfaceType type);
	}

	[Register ("android/view/SurfaceHolder$Callback", DoNotGenerateAcw = true)]
	public interface ISurfaceHolderCallback : IJavaObject
	{
		void SurfaceCreated (ISurfaceHolder holder);

		void SurfaceChanged (ISurfaceHolder holder, Format format, int width, int height);

		void SurfaceDestroyed (ISurfaceHolder holder);
	}

	/// <summary>A view with a drawing surface; the headless device never creates the surface.</summary>
	[Register ("android/view/SurfaceView", DoNotGenerateAcw = true)]
	public partial class SurfaceView : View
	{
		public SurfaceView (Context context)
			: base (context)
		{
			Holder = new SurfaceHolder ();
		}

		protected SurfaceView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public ISurfaceHolder Holder { get; }

		sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
		{
			public void AddCallback (ISurfaceHolderCallback callback)
			{
			}

			public void SetType (SurfaceType type)
			{
			}
		}
	}
}

namespace Xamarin.Android.Net
{
	/// <summary>The Android HTTP handler; here .NET's own handler does the requests.</summary>
	public class AndroidClientHandler : HttpClientHandler
	{
	}
}
