// Stand-in for android.app.Dialog and AlertDialog of Mono.Android. A dialog shown on the headless
// device is attached to a window of its own, and its texts are written to the device log; the
// dialogs in view are listed for whoever plays the device's user.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public partial class Dialog : Java.Lang.Object
	{
		static readonly List<Dialog> showing = new List<Dialog> ();
		readonly View view;

		internal Dialog (Context context, View view)
		{
			Context = context;
			this.view = view;
		}

		public Context Context { get; }

		public bool IsShowing { get; private set; }

		public event EventHandler DismissEvent;

		/// <summary>The dialogs in view on the headless device, the top one last.</summary>
		public static IReadOnlyList<Dialog> Showing => showing.ToArray ();

		public T FindViewById<T> (int id) where T : View => view?.FindViewById<T> (id);

		public void Show ()
		{
			if (IsShowing)
				return;
			IsShowing = true;
			showing.Add (this);
			if (view != null && !view.IsAttachedToWindow)
				view.DispatchAttachedToWindow ();
			Log.Info (GetType ().Name, string.Join (" | ", Texts (view).Where (t => !string.IsNullOrEmpty (t))));
		}

		public void Hide ()
		{
			showing.Remove (this);
			if (view != null && view.IsAttachedToWindow)
				view.DispatchDetachedFromWindow ();
		}

		public void Dismiss ()
		{
			if (!IsShowing)
				return;
			Hide ();
			IsShowing = false;
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		static IEnumerable<string> Texts (View view)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				yield break;
			if (view is TextView text)
				yield return text.Text;
			if (view is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					foreach (var t in Texts (group.GetChildAt (i)))
						yield return t;
		}
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Dialog
	{
		AlertDialog (Context context, View view)
			: base (context, view)
		{
		}

		[Register ("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			readonly Context context;
			View view;

			public Builder (Context context)
			{
				this.context = context;
			}

			public Builder (Context context, int themeResId)
				: this (context)
			{
			}

			public Builder SetView (View view)
			{
				this.view = view;
				return this;
			}

			public AlertDialog Create () => new AlertDialog (context, view);
		}
	}
}
