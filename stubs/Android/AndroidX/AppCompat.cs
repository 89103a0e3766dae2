// Stand-in for the AndroidX libraries of Xamarin (Xamarin.AndroidX.AppCompat, .Core,
// .RecyclerView) that the Android head names: the support activity, toolbar and compat helpers
// hand on to the framework stand-in; a RecyclerView lays out the items in view (RecyclerView.cs).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public partial class AppCompatActivity : Activity
	{
		public AppCompatActivity ()
		{
		}

		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}

namespace AndroidX.AppCompat.View
{
	[Register ("androidx/appcompat/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : ContextWrapper
	{
		/// <summary>
		/// The theme resource is ignored here, so this acts as a plain context wrapper; the
		/// AndroidX class applies that theme over the base context.
		/// </summary>
		public ContextThemeWrapper (Context @base, int themeResId)
			: base (@base)
		{
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public partial class Toolbar : Android.Views.ViewGroup
	{
		public Toolbar (Context context)
			: base (context)
		{
		}

		public Toolbar (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		public Toolbar (Context context, IAttributeSet attrs, int defStyleAttr)
			: base (context, attrs, defStyleAttr)
		{
		}

		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public virtual Java.Lang.ICharSequence TitleFormatted { get; set; }

		public virtual Drawable NavigationIcon { get; set; }

		public virtual Java.Lang.ICharSequence NavigationContentDescriptionFormatted { get; set; }

		public string NavigationContentDescription {
			get => NavigationContentDescriptionFormatted?.ToString ();
			set => NavigationContentDescriptionFormatted = value == null ? null : new Java.Lang.String (value);
		}

		/// <summary>
		/// Empty in this stub, so the title colour never changes; the real toolbar sets its title
		/// text colour.
		/// </summary>
		public virtual void SetTitleTextColor (int color)
		{
		}

		/// <summary>
		/// This stub never raises the event; the real toolbar raises it when its navigation button
		/// is clicked.
		/// </summary>
		public event EventHandler<NavigationClickEventArgs> NavigationClick;

		public class NavigationClickEventArgs : EventArgs
		{
			public NavigationClickEventArgs (Android.Views.View view)
			{
				View = view;
			}

			public Android.Views.View View { get; }
		}

		[Register ("androidx/appcompat/widget/Toolbar$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int gravity)
				: base (WrapContent, MatchParent)
			{
				Gravity = gravity;
			}

			public int Gravity { get; set; }
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/AppCompatImageView", DoNotGenerateAcw = true)]
	public partial class AppCompatImageView : Android.Widget.ImageView
	{
		public AppCompatImageView (Context context)
			: base (context)
		{
		}

		public AppCompatImageView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected AppCompatImageView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}

namespace AndroidX.Core.Content
{
	public static partial class ContextCompat
	{
		public static Drawable GetDrawable (Context context, int id) => context.GetDrawable (id);

		public static int GetColor (Context context, int id) => context.Resources.GetColor (id);

		/// <summary>Granted once the device's user has allowed it (see ActivityCompat.RequestPermissions).</summary>
		public static Permission CheckSelfPermission (Context context, string permission) => AndroidX.Core.App.ActivityCompat.Granted.Contains (permission) ? Permission.Granted : Permission.Denied;
	}
}

namespace AndroidX.Core.Content.Resources
{
	public static partial class ResourcesCompat
	{
		public static Typeface GetFont (Context context, int id) => context.Resources.GetFont (id);
	}
}

namespace AndroidX.Core.App
{
	public static partial class ActivityCompat
	{
		internal static readonly System.Collections.Generic.HashSet<string> Granted = new System.Collections.Generic.HashSet<string> ();

		/// <summary>Asks for permissions; the headless device's user allows each, answered on the main looper.</summary>
		public static void RequestPermissions (Activity activity, string [] permissions, int requestCode)
		{
			Granted.UnionWith (permissions);
			var results = new Permission [permissions.Length];
			Array.Fill (results, Permission.Granted);
			new Handler (Looper.MainLooper).Post (() => activity.OnRequestPermissionsResult (requestCode, permissions, results));
		}
	}
}

namespace AndroidX.Core.Graphics.Drawable
{
	public static partial class DrawableCompat
	{
		public static Android.Graphics.Drawables.Drawable Wrap (Android.Graphics.Drawables.Drawable drawable) => drawable;

		public static void SetTint (Android.Graphics.Drawables.Drawable drawable, int tint) => drawable.TintList = Android.Content.Res.ColorStateList.ValueOf (new Color (tint));
	}
}

namespace AndroidX.Core.View
{
	[Register ("androidx/core/view/GestureDetectorCompat", DoNotGenerateAcw = true)]
	public partial class GestureDetectorCompat : Java.Lang.Object
	{
		public GestureDetectorCompat (Context context, GestureDetector.IOnGestureListener listener)
		{
		}

		/// <summary>
		/// The constructor drops the listener, and every touch returns false here; the real
		/// detector reports gestures to the listener and returns true when one is handled.
		/// </summary>
		public bool OnTouchEvent (MotionEvent e) => false;
	}
}
