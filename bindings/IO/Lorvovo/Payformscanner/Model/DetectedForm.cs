/*
 * Exposes a Java form-detection result to managed code as properties: a PointF polygon, a list of
 * Token objects, a validity flag and a pattern center point. Each getter calls the matching Java
 * getter through the cached JniPeerMembers and wraps the returned local reference in a managed
 * object that takes ownership of it. For the reverse direction, each property has a cb_ field, a
 * Get*Handler connector and an n_* method. Together they let Java calls reach a managed subclass's
 * override and turn the managed value back into a JNI handle. The public constructor turns its
 * managed arguments into a new Java object and frees the temporary Java lists it made for the
 * call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Payformscanner.Model {

	// Disable the 'unused' warning
	#pragma warning disable 0649
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.payformscanner.model']/class[@name='DetectedForm']"
	[Register ("io/lorvovo/payformscanner/model/DetectedForm", DoNotGenerateAcw=true)]
	public class DetectedForm : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI class for DetectedForm and the member IDs looked up by the
		/// "name.signature" keys below; every Java call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/payformscanner/model/DetectedForm", typeof (DetectedForm));
		/// <summary>
		/// Raw JNI class handle, taken from the same cached peer type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime this binding's Java class and managed
		/// type, so it can tell a direct instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java DetectedForm; transfer says whether the
		/// wrapper takes over the given reference.
		/// </summary>
		protected DetectedForm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_isValid;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on IsValid; the delegate it returns lets
		/// Java's isValid() reach a managed override, and is built on first request and reused.
		/// </summary>
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller, so looking up the
			// peer must not release it.
			global::IO.Lorvovo.Payformscanner.Model.DetectedForm __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.Model.DetectedForm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
		#pragma warning restore 0169

		public virtual unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner.model']/class[@name='DetectedForm']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
			
				// The key "isValid.()Z" selects the Java method taking no arguments and returning
				// a boolean.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getPatternCenter;
		#pragma warning disable 0169
		static Delegate GetGetPatternCenterHandler ()
		{
			if (cb_getPatternCenter == null)
				cb_getPatternCenter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPatternCenter);
			return cb_getPatternCenter;
		}

		static IntPtr n_GetPatternCenter (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Payformscanner.Model.DetectedForm __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.Model.DetectedForm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference, owned by the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.PatternCenter);
		}
		#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.PointF PatternCenter {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner.model']/class[@name='DetectedForm']/method[@name='getPatternCenter' and count(parameter)=0]"
			[Register ("getPatternCenter", "()Landroid/graphics/PointF;", "GetGetPatternCenterHandler")]
			get {
				const string __id = "getPatternCenter.()Landroid/graphics/PointF;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference from getPatternCenter() to the
				// wrapper, so no explicit DeleteLocalRef is needed here.
				return GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPolygon;
		#pragma warning disable 0169
		static Delegate GetGetPolygonHandler ()
		{
			if (cb_getPolygon == null)
				cb_getPolygon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolygon);
			return cb_getPolygon;
		}

		static IntPtr n_GetPolygon (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Payformscanner.Model.DetectedForm __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.Model.DetectedForm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (__this.Polygon);
		}
		#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Graphics.PointF> Polygon {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner.model']/class[@name='DetectedForm']/method[@name='getPolygon' and count(parameter)=0]"
			[Register ("getPolygon", "()Ljava/util/List;", "GetGetPolygonHandler")]
			get {
				const string __id = "getPolygon.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned java.util.List as an IList of PointF, again taking over the
				// local reference.
				return JavaList<global::Android.Graphics.PointF>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTokens;
		#pragma warning disable 0169
		static Delegate GetGetTokensHandler ()
		{
			if (cb_getTokens == null)
				cb_getTokens = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTokens);
			return cb_getTokens;
		}

		static IntPtr n_GetTokens (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Payformscanner.Model.DetectedForm __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Payformscanner.Model.DetectedForm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::IO.Lorvovo.Payformscanner.Model.Token>.ToLocalJniHandle (__this.Tokens);
		}
		#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Payformscanner.Model.Token> Tokens {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.payformscanner.model']/class[@name='DetectedForm']/method[@name='getTokens' and count(parameter)=0]"
			[Register ("getTokens", "()Ljava/util/List;", "GetGetTokensHandler")]
			get {
				const string __id = "getTokens.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same pattern as Polygon, with Token elements.
				return JavaList<global::IO.Lorvovo.Payformscanner.Model.Token>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.payformscanner.model']/class[@name='DetectedForm']/constructor[@name='DetectedForm' and count(parameter)=4 and parameter[1][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[2][@type='java.util.List&lt;io.lorvovo.payformscanner.model.Token&gt;'] and parameter[3][@type='boolean'] and parameter[4][@type='android.graphics.PointF']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/util/List;ZLandroid/graphics/PointF;)V", "")]
		public unsafe DetectedForm (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon, global::System.Collections.Generic.IList<global::IO.Lorvovo.Payformscanner.Model.Token> tokens, bool valid, global::Android.Graphics.PointF patternCenter)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A managed subclass activated from Java already has its handle when this body runs,
			// so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Both lists become temporary Java list handles; the finally block deletes them
			// whether creation succeeds or throws.
			IntPtr native_polygon = JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (polygon);
			IntPtr native_tokens = JavaList<global::IO.Lorvovo.Payformscanner.Model.Token>.ToLocalJniHandle (tokens);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_polygon);
				__args [1] = new JniArgumentValue (native_tokens);
				__args [2] = new JniArgumentValue (valid);
				// A null patternCenter is passed as a null Java reference.
				__args [3] = new JniArgumentValue ((patternCenter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) patternCenter).Handle);
				// GetType() lets a managed subclass get a Java object of its own Java type rather
				// than plain DetectedForm.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Ljava/util/List;ZLandroid/graphics/PointF;)V", GetType (), __args);
				// Binds the new Java object to this peer before FinishCreateInstance completes
				// construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Ljava/util/List;ZLandroid/graphics/PointF;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_polygon);
				JNIEnv.DeleteLocalRef (native_tokens);
				// Only raw handles went to Java, so KeepAlive keeps the managed arguments from
				// being collected before the constructor returns.
				GC.KeepAlive (polygon);
				GC.KeepAlive (tokens);
				GC.KeepAlive (patternCenter);
			}
		}
	}
}
