/*
 * Exposes a Java camera fragment class to C#, with every member forwarding to the matching Java
 * method through the shared _members table. That table looks up JNI method IDs by the
 * "name.signature" strings in __id and caches them. The property accessors and plain methods call
 * the Java base implementation nonvirtually. Navigator is the one member that can dispatch
 * virtually, and its Register connector lets Java reach a managed override through
 * GetGetNavigatorHandler and n_GetNavigator. Object arguments go to Java as their existing
 * handles, or as Java null. Returned objects come back as local references that GetObject takes
 * over.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Mrz {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']"
	[Register ("io/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment", DoNotGenerateAcw=true)]
	public abstract partial class BaseMRZCameraFragment : global::IO.Lorvovo.Sdk.UI.View.Base.BaseFragment, global::IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigable {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/field[@name='PERMISSIONS_REQUEST_CAMERA']"
		[Register ("PERMISSIONS_REQUEST_CAMERA")]
		public const int PermissionsRequestCamera = (int) 2726;

		/// <summary>
		/// Handle of the Java class that _members looked up. 'new' hides the base class member of
		/// the same name, so each level of the hierarchy reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so lookups made through the inherited
		/// helpers resolve against this Java class rather than the base fragment's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type that _members
		/// describes. The runtime compares them with the object's actual type to choose between
		/// virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether the wrapper
		/// takes over the given reference or makes its own.
		/// </summary>
		protected BaseMRZCameraFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once on first request and reused for every later Java call of getNavigator.
		/// </summary>
		static Delegate cb_getNavigator;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Navigator's Register attribute. The runtime calls it when it
		/// registers natives for a managed subclass, and it creates the marshaling delegate lazily.
		/// </summary>
		static Delegate GetGetNavigatorHandler ()
		{
			if (cb_getNavigator == null)
				cb_getNavigator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNavigator);
			return cb_getNavigator;
		}

		/// <summary>
		/// Java-to-managed path for getNavigator. It resolves the managed peer of the Java this
		/// without taking ownership of the caller's reference, reads Navigator (possibly a subclass
		/// override) and returns the result as a new local reference for Java, or IntPtr.Zero when
		/// it is null.
		/// </summary>
		static IntPtr n_GetNavigator (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.BaseMRZCameraFragment __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.BaseMRZCameraFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Navigator);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/constructor[@name='BaseMRZCameraFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseMRZCameraFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, for example because the
			// runtime created it first, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The managed runtime type is passed so that a managed subclass gets its own Java peer
			// class created instead of this base class.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle is bound before construction finishes, so callbacks made during the Java
			// constructor can find this managed object. TransferLocalRef lets the peer take over
			// the local reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the two-step construction begun by StartCreateInstance, now with the
			// handle bound.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/method[@name='getCheckCameraPermissionUseCase' and count(parameter)=0]"
		[Register ("getCheckCameraPermissionUseCase", "()Lio/lorvovo/sdk/ui/view/interactor/CheckCameraPermissionUseCase;", "")]
		public unsafe global::IO.Lorvovo.Sdk.UI.View.Interactor.CheckCameraPermissionUseCase CheckCameraPermissionUseCase {
			get {
				const string __id = "getCheckCameraPermissionUseCase.()Lio/lorvovo/sdk/ui/view/interactor/CheckCameraPermissionUseCase;";
				try {
					JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
					// A nonvirtual call runs the Java base getter even if a Java subclass
					// overrides it. GetObject takes ownership of the returned local reference and
					// reuses an existing managed wrapper where there is one.
					JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Interactor.CheckCameraPermissionUseCase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps this wrapper reachable until the JNI call returns, so the garbage
					// collector cannot finalize it and release its Java reference mid-call.
					global::System.GC.KeepAlive (this);
				}
			}
			set {
				const string __id = "setCheckCameraPermissionUseCase.(Lio/lorvovo/sdk/ui/view/interactor/CheckCameraPermissionUseCase;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as Java null (IntPtr.Zero). Otherwise the peer's
					// existing handle is passed, and no new reference is created.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (this);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/method[@name='getMrzCameraPresenter' and count(parameter)=0]"
		[Register ("getMrzCameraPresenter", "()Lio/lorvovo/sdk/ui/view/mrz/MRZCameraPresenter;", "")]
		public unsafe global::IO.Lorvovo.Sdk.UI.View.Mrz.MRZCameraPresenter MrzCameraPresenter {
			get {
				const string __id = "getMrzCameraPresenter.()Lio/lorvovo/sdk/ui/view/mrz/MRZCameraPresenter;";
				try {
					JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
					// Same nonvirtual pattern as CheckCameraPermissionUseCase, resolving the
					// presenter getter against this class.
					JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.MRZCameraPresenter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (this);
				}
			}
			set {
				const string __id = "setMrzCameraPresenter.(Lio/lorvovo/sdk/ui/view/mrz/MRZCameraPresenter;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (this);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/method[@name='getMrzScanner' and count(parameter)=0]"
		[Register ("getMrzScanner", "()Lnet/lanmeno/snap/mrzscanner/MRZScanner;", "")]
		public unsafe global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner MrzScanner {
			get {
				const string __id = "getMrzScanner.()Lnet/lanmeno/snap/mrzscanner/MRZScanner;";
				try {
					JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
					JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The Java return type is bound to the IMRZScanner interface, so GetObject can
					// wrap a Java object whose class has no managed type of its own.
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Mrzscanner.IMRZScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (this);
				}
			}
			set {
				const string __id = "setMrzScanner.(Lnet/lanmeno/snap/mrzscanner/MRZScanner;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (this);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/method[@name='finishWithResult' and count(parameter)=1 and parameter[1][@type='io.lorvovo.mrzscanner.model.MRZRecognitionResult']]"
		[Register ("finishWithResult", "(Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;)V", "")]
		public unsafe void FinishWithResult (global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult mrzRecognitionResult)
		{
			const string __id = "finishWithResult.(Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the result's handle, or Java null for a null argument, to the Java base
				// implementation.
				__args [0] = new JniArgumentValue ((mrzRecognitionResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mrzRecognitionResult).Handle);
				JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/method[@name='requestCameraPermission' and count(parameter)=0]"
		[Register ("requestCameraPermission", "()V", "")]
		public unsafe void RequestCameraPermission ()
		{
			const string __id = "requestCameraPermission.()V";
			try {
				JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
				// No arguments, so null replaces the argument array.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment']/method[@name='setConfiguration' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("setConfiguration", "(Ljava/util/Map;)V", "")]
		public unsafe void SetConfiguration (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> map)
		{
			const string __id = "setConfiguration.(Ljava/util/Map;)V";
			// Converts map into a local reference to a Java map. The finally block deletes that
			// reference even if the call throws, so repeated calls do not fill the JNI local
			// reference table.
			IntPtr native_map = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_map);
				JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_map);
			}
		}

		/// <summary>
		/// Unlike the other members, this one carries a connector, so Java's getNavigator can reach
		/// a managed override.
		/// </summary>
		[global::Android.Runtime.Register("getNavigator", "()Lio/lorvovo/sdk/ui/utils/navigator/Navigator;", "GetGetNavigatorHandler")]
		public virtual unsafe IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigator Navigator
		{
			get
			{
				const string __id = "getNavigator.()Lio/lorvovo/sdk/ui/utils/navigator/Navigator;";
				try
				{
					Java.Interop.JniObjectReference native__this = ((Java.Interop.IJavaPeerable)this).PeerReference;
					// InvokeVirtualObjectMethod uses virtual dispatch only when the object's type
					// matches ThresholdType. For a managed subclass it calls this class's Java
					// method nonvirtually, so base.Navigator inside an override does not loop back
					// into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
					return global::Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					global::System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Member table for this class, created from the JNI name also used in the class's Register
		/// attribute. Every __id lookup in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment", typeof (BaseMRZCameraFragment));
		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZCameraFragment.WhenMappings']"
		[Register ("io/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment$WhenMappings", DoNotGenerateAcw=true)]
		public sealed partial class WhenMappings : global::Java.Lang.Object {

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Internal, so only the runtime creates wrappers, and only around existing Java
			/// instances. The class binds no Java methods or fields.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "This is a view recycling Xamarin.Android constructor (see https://developer.xamarin.com/guides/android/advanced_topics/garbage_collection/).")]
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Separate member table for the nested Java class, whose JNI name joins the outer name
			/// and the inner name with '$'.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment$WhenMappings", typeof (WhenMappings));

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
	}
}
