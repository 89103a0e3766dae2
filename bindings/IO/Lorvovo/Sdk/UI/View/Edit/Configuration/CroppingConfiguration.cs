/*
 * Wraps a Parcelable Java configuration object for the cropping screen. A C# caller builds it,
 * sets colours, button titles, visibility flags, the orientation lock, the page to edit and the
 * polygon styling, and can then write it to a Parcel. Each setter marshals its single argument
 * into a JNI value and calls the Java method of the same name nonvirtually through the shared
 * _members cache. String arguments become temporary Java strings that are freed afterwards, and
 * object arguments are kept alive until the call returns. The nested Creator reads instances back
 * from a Parcel and allocates arrays for them. The settings are held by the Java object; the
 * wrapper itself has no instance fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Lorvovo.Sdk.UI.View.Edit.Configuration {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/configuration/CroppingConfiguration", DoNotGenerateAcw=true)]
	public sealed class CroppingConfiguration : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Java class handle resolved through _members. Creator declares its own copy of this
		/// member, so each class looks up its own Java type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One instance is shared by every wrapper of this class. Each method ID is looked up the
		/// first time its name-and-signature key is used and is cached here for later calls.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/configuration/CroppingConfiguration", typeof (CroppingConfiguration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime base class which Java class and
		/// managed type this binding maps.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime enters here to wrap a Java instance that already exists; the Java
		/// constructor does not run again.
		/// </summary>
		internal CroppingConfiguration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/constructor[@name='CroppingConfiguration' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CroppingConfiguration () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the runtime has already bound a Java object to this peer, so a
			// second Java instance is never made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Creates the Java object and adopts its local reference as this wrapper's handle,
				// then runs the no-argument Java constructor. The handle is set first so that
				// callbacks made during construction reach this peer.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Each read calls the Java getter again. The Java Map it returns is exposed as a generic
		/// dictionary with string keys and Serializable values.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.IO.ISerializable> EditPolygonConfiguration {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='getEditPolygonConfiguration' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEditPolygonConfiguration", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getEditPolygonConfiguration.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the call's local reference to the dictionary wrapper,
					// so it is not deleted here.
					return global::Android.Runtime.JavaDictionary<string, global::Java.IO.ISerializable>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// Unlike the setters, this call dispatches virtually, so Java picks
				// describeContents from the object's actual class.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setBackgroundColor", "(I)V", "")]
		public unsafe void SetBackgroundColor (int color)
		{
			// The colour is a plain Java int and is passed through unchanged; nothing on this side
			// checks its value.
			const string __id = "setBackgroundColor.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				// Nonvirtual dispatch invokes the method declared on this Java class directly,
				// bypassing any Java override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setBottomBarBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setBottomBarBackgroundColor", "(I)V", "")]
		public unsafe void SetBottomBarBackgroundColor (int color)
		{
			const string __id = "setBottomBarBackgroundColor.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				// Same single-int pattern as SetBackgroundColor; only the target Java method
				// differs.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setBottomBarButtonsColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setBottomBarButtonsColor", "(I)V", "")]
		public unsafe void SetBottomBarButtonsColor (int color)
		{
			const string __id = "setBottomBarButtonsColor.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				// The cache key must match the Java method's name and signature exactly, or the
				// method lookup fails at call time.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setCancelButtonTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCancelButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetCancelButtonTitle (string text)
		{
			// The signature is part of the cache key, so a Java overload with a different
			// parameter list would need its own key.
			const string __id = "setCancelButtonTitle.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference before the call. It has to stay valid for
			// the duration of the call and is deleted in the finally block.
			IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_text);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java method throws, so repeated calls cannot fill the JNI
				// local-reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setDetectButtonTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setDetectButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetDetectButtonTitle (string text)
		{
			const string __id = "setDetectButtonTitle.(Ljava/lang/String;)V";
			// Same string lifetime as SetCancelButtonTitle: allocate the Java string, pass it,
			// then delete it in finally.
			IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_text);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setDetectResetButtonHidden' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setDetectResetButtonHidden", "(Z)V", "")]
		public unsafe void SetDetectResetButtonHidden (bool detectResetButtonHidden)
		{
			// The C# bool is sent as a JNI boolean, which matches the Z in the signature.
			const string __id = "setDetectResetButtonHidden.(Z)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (detectResetButtonHidden);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setDoneButtonTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setDoneButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetDoneButtonTitle (string text)
		{
			const string __id = "setDoneButtonTitle.(Ljava/lang/String;)V";
			// This temporary Java string is deleted in finally, so the Java side must not depend
			// on this particular local reference after the call returns.
			IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_text);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setOrientationLockMode' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.base.configuration.OrientationMode']]"
		[global::Android.Runtime.Register ("setOrientationLockMode", "(Lio/lorvovo/sdk/ui/view/base/configuration/OrientationMode;)V", "")]
		public unsafe void SetOrientationLockMode (global::IO.Lorvovo.Sdk.UI.View.Base.Configuration.OrientationMode orientationMode)
		{
			// Object arguments are passed as the wrapper's existing handle. No temporary reference
			// is created here, so nothing needs to be deleted afterwards.
			const string __id = "setOrientationLockMode.(Lio/lorvovo/sdk/ui/view/base/configuration/OrientationMode;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null mode becomes a zero handle and reaches Java as null; how that is treated
				// is decided by the Java method.
				__args [0] = new global::Java.Interop.JniArgumentValue ((orientationMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) orientationMode).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the mode wrapper reachable until the call completes. Without this, the
				// collector could finalize it and drop its Java reference while Java is still
				// reading it.
				global::System.GC.KeepAlive (orientationMode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setPage' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.persistence.Page']]"
		[global::Android.Runtime.Register ("setPage", "(Lio/lorvovo/sdk/persistence/Page;)V", "")]
		public unsafe void SetPage (global::IO.Lorvovo.Sdk.Persistence.Page page)
		{
			// Uses the same object-argument pattern as SetOrientationLockMode, applied to a
			// persistence Page.
			const string __id = "setPage.(Lio/lorvovo/sdk/persistence/Page;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((page == null) ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The Page wrapper stays reachable until Java has received its handle.
				global::System.GC.KeepAlive (page);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setPolygonColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setPolygonColor", "(I)V", "")]
		public unsafe void SetPolygonColor (int color)
		{
			const string __id = "setPolygonColor.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				// Like every setter in this class, this sends its value straight to the Java
				// object and keeps no copy in the wrapper.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setPolygonColorMagnetic' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setPolygonColorMagnetic", "(I)V", "")]
		public unsafe void SetPolygonColorMagnetic (int color)
		{
			// A separate colour from SetPolygonColor that is sent to its own Java setter; the two
			// values are set independently.
			const string __id = "setPolygonColorMagnetic.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setPolygonLineWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setPolygonLineWidth", "(I)V", "")]
		public unsafe void SetPolygonLineWidth (int color)
		{
			// The parameter named color is forwarded unchanged as this method's only int, in the
			// same way as the colour setters.
			const string __id = "setPolygonLineWidth.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setResetButtonTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setResetButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetResetButtonTitle (string text)
		{
			const string __id = "setResetButtonTitle.(Ljava/lang/String;)V";
			// A null title is handed to JNIEnv.NewString as is; whatever Java receives in that
			// case comes from that conversion.
			IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_text);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setRotateButtonHidden' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setRotateButtonHidden", "(Z)V", "")]
		public unsafe void SetRotateButtonHidden (bool rotateButtonHidden)
		{
			// The hidden flag is sent as given; calling this again with another value sends
			// another call to the Java setter.
			const string __id = "setRotateButtonHidden.(Z)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (rotateButtonHidden);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setRotateButtonTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setRotateButtonTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetRotateButtonTitle (string text)
		{
			const string __id = "setRotateButtonTitle.(Ljava/lang/String;)V";
			// The temporary Java string exists only for the duration of this call and is freed
			// right after.
			IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_text);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setTopBarBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setTopBarBackgroundColor", "(I)V", "")]
		public unsafe void SetTopBarBackgroundColor (int color)
		{
			// Sends the colour to the top bar setter; the bottom bar has its own setter with the
			// same pattern.
			const string __id = "setTopBarBackgroundColor.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='setTopBarButtonsColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setTopBarButtonsColor", "(I)V", "")]
		public unsafe void SetTopBarButtonsColor (int color)
		{
			// Uses the same single-int pattern as the other colour setters, aimed at the top bar's
			// buttons.
			const string __id = "setTopBarButtonsColor.(I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (color);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
				// Flags is an enum on the managed side and is cast to int because the Java
				// signature takes an int.
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) flags);
				// Dispatched virtually, so Java chooses the writeToParcel implementation from the
				// object's actual class.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper alive until Java has finished writing into it.
				global::System.GC.KeepAlive (parcel);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration.Creator']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/configuration/CroppingConfiguration$Creator", DoNotGenerateAcw=true)]
		public sealed class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			/// <summary>
			/// Creator has its own class handle and _members, bound to the nested Java class whose
			/// name contains a dollar sign.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Separate from the outer class's cache, because method IDs belong to the class they
			/// were looked up on.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/configuration/CroppingConfiguration$Creator", typeof (CroppingConfiguration.Creator));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Creator object without running a Java constructor.
			/// </summary>
			internal Creator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration.Creator']/constructor[@name='CroppingConfiguration.Creator' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Creator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the Java side is already constructing this peer, in the same
				// way as the outer constructor.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";

				try {
					// The handle is adopted before the Java constructor runs, so this peer is
					// bound while construction is in progress.
					var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration.Creator']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[global::Android.Runtime.Register ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
			{
				// The Java signature returns Object, so the result is typed Java.Lang.Object and
				// has to be cast if a concrete type is needed.
				const string __id = "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// @in escapes the C# keyword; a null Parcel is sent to Java as null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The returned local reference is given to the wrapper, which takes ownership
					// of it.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Parcel wrapper alive until Java has finished reading from it.
					global::System.GC.KeepAlive (@in);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit.configuration']/class[@name='CroppingConfiguration.Creator']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("newArray", "(I)[Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object[] NewArray (int size)
			{
				// size is the length of the array Java is asked to allocate; whatever Java returns
				// is passed on.
				const string __id = "newArray.(I)[Ljava/lang/Object;";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (size);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Converts the returned Java array into a managed Java.Lang.Object array and
					// takes over its local reference.
					return (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
				} finally {
				}
			}

		}
	}
}
