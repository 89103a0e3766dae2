/*
 * Wraps a Java device helper built from an Android Context and exposes its battery level and
 * charger state as two read-only managed properties. Each read calls the Java getter again, so
 * nothing is cached. Both getters are virtual, so a managed subclass can override them, and Java
 * calls reach the override through the lazily built delegates and the static n_ callbacks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Util.Device {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.device']/class[@name='DeviceUtils']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/device/DeviceUtils", DoNotGenerateAcw=true)]
	public class DeviceUtils : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/device/DeviceUtils", typeof (DeviceUtils));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DeviceUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.util.device']/class[@name='DeviceUtils']/constructor[@name='DeviceUtils' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DeviceUtils (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the wrapper is being made for an existing Java object,
			// so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is passed to Java as null.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			// Keeps context alive through both creation calls, since only its raw handle is in
			// __args.
			GC.KeepAlive (context);
		}

		/// <summary>
		/// Lazily created delegates, one per overridable getter; each stays null until Java first
		/// calls into a managed override.
		/// </summary>
		static Delegate cb_getBatteryLevel;
		static Delegate cb_isDeviceOnCharger;

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.device']/class[@name='DeviceUtils']/method[@name='getBatteryLevel' and count(parameter)=0]"
		public virtual unsafe float BatteryLevel {
			[Register ("getBatteryLevel", "()F", "GetGetBatteryLevelHandler")]
			get {
				const string __id = "getBatteryLevel.()F";
				// Each read makes a fresh JNI call and returns the Java float unchanged; the
				// runtime picks virtual or non-virtual dispatch using ThresholdType.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetBatteryLevelHandler ()
		{
			if (cb_getBatteryLevel == null)
				cb_getBatteryLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetBatteryLevel);
			return cb_getBatteryLevel;
		}

		/// <summary>
		/// Java calls this for a managed subclass: it finds the managed peer, only borrowing the
		/// reference, and returns the managed property value.
		/// </summary>
		static float n_GetBatteryLevel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Util.Device.DeviceUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BatteryLevel;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.device']/class[@name='DeviceUtils']/method[@name='isDeviceOnCharger' and count(parameter)=0]"
		public virtual unsafe bool IsDeviceOnCharger {
			[Register ("isDeviceOnCharger", "()Z", "GetIsDeviceOnChargerHandler")]
			get {
				const string __id = "isDeviceOnCharger.()Z";
				// A Java boolean maps straight to bool; like BatteryLevel, every read is a fresh
				// call.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetIsDeviceOnChargerHandler ()
		{
			if (cb_isDeviceOnCharger == null)
				cb_isDeviceOnCharger = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDeviceOnCharger);
			return cb_isDeviceOnCharger;
		}

		/// <summary>
		/// Same callback shape as n_GetBatteryLevel, but returning bool.
		/// </summary>
		static bool n_IsDeviceOnCharger (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Util.Device.DeviceUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDeviceOnCharger;
		}

	}
}
