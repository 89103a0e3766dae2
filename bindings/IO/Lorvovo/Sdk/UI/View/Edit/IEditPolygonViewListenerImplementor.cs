/*
 * Java-facing listener that turns each IEditPolygonView.Listener callback into a call to a .NET
 * event handler. It creates its own Java peer at construction and stores the sender to pass along.
 * On each callback it copies the matching handler field to a local before invoking it, so a
 * handler cleared between the check and the call is never invoked as null. __IsEmpty reports
 * whether any handler remains.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	[global::Android.Runtime.Register ("mono/io/lorvovo/sdk/ui/view/edit/IEditPolygonView_ListenerImplementor")]
	internal sealed class IEditPolygonViewListenerImplementor : global::Java.Lang.Object, IEditPolygonViewListener {

		object sender;

		/// <summary>
		/// The Java peer is started inside the base constructor call and finished only once the
		/// base is set up, so Handle is valid before FinishCreateInstance runs.
		/// </summary>
		public IEditPolygonViewListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/lorvovo/sdk/ui/view/edit/IEditPolygonView_ListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public System.EventHandler CancelHandler;
		public void Cancel ()
		{
			var __h = CancelHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}

		public System.EventHandler CancelLicenseInvalidHandler;
		public void CancelLicenseInvalid ()
		{
			var __h = CancelLicenseInvalidHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}

		public System.EventHandler DetectHandler;
		public void Detect ()
		{
			var __h = DetectHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}

		public System.EventHandler ResetHandler;
		public void Reset ()
		{
			var __h = ResetHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}

		public System.EventHandler RotateHandler;
		public void Rotate ()
		{
			var __h = RotateHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}

		public System.EventHandler SaveHandler;
		public void Save ()
		{
			var __h = SaveHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}

		/// <summary>
		/// The only callback that carries data; its flag is wrapped in
		/// SelectedPolygonStateChangedEventArgs.
		/// </summary>
		public System.EventHandler<SelectedPolygonStateChangedEventArgs> SelectedPolygonStateChangedHandler;
		public void SelectedPolygonStateChanged (bool isFullPolygonSelected)
		{
			var __h = SelectedPolygonStateChangedHandler;
			if (__h != null)
				__h (sender, new SelectedPolygonStateChangedEventArgs (isFullPolygonSelected));
		}

		/// <summary>
		/// True only when all seven handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (IEditPolygonViewListenerImplementor value)
		{
			return value.CancelHandler == null &&  value.CancelLicenseInvalidHandler == null &&  value.DetectHandler == null &&  value.ResetHandler == null &&  value.RotateHandler == null &&  value.SaveHandler == null &&  value.SelectedPolygonStateChangedHandler == null;
		}
	}
}
