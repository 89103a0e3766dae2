/*
 * Wraps a Java page-storage settings object and its nested builder. Every property accessor and
 * builder method invokes the Java method nonvirtually through the shared _members, using a
 * "name.signature" key, so no value is cached on the managed side and each read goes to Java.
 * PageStorageSettings has no public constructor; a settings object is obtained by creating a
 * Builder, chaining its setters (each returns the wrapper for the builder Java hands back) and
 * calling Build. PreviewTargetMax can only be set through the builder.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Persistence {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/PageStorageSettings", DoNotGenerateAcw=true)]
	public sealed class PageStorageSettings : global::Java.Lang.Object {




		/// <summary>
		/// Boolean read and written directly on the Java object; each access is a JNI call.
		/// </summary>
		public unsafe bool AddImageFileFormatExtension {
			[global::Android.Runtime.Register ("getAddImageFileFormatExtension", "()Z", "")]
			get {
				// The "name.signature" key is used by _members to find and cache the Java method.
				const string __id = "getAddImageFileFormatExtension.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setAddImageFileFormatExtension", "(Z)V", "")]
			set {
				const string __id = "setAddImageFileFormatExtension.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe global::IO.Lorvovo.Sdk.Persistence.CameraImageFormat ImageFormat {
			[global::Android.Runtime.Register ("getImageFormat", "()Lio/lorvovo/sdk/persistence/CameraImageFormat;", "")]
			get {
				const string __id = "getImageFormat.()Lio/lorvovo/sdk/persistence/CameraImageFormat;";
				// The wrapper takes ownership of the local reference returned by getImageFormat.
				return GetObject<global::IO.Lorvovo.Sdk.Persistence.CameraImageFormat> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setImageFormat", "(Lio/lorvovo/sdk/persistence/CameraImageFormat;)V", "")]
			set {
				const string __id = "setImageFormat.(Lio/lorvovo/sdk/persistence/CameraImageFormat;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null format is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				// Keeps the value's wrapper alive until the Java call has finished with its
				// handle, so a collection cannot release the handle mid-call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// The value is passed through unchanged; no range is checked on this side.
		/// </summary>
		public unsafe int ImageQuality {
			[global::Android.Runtime.Register ("getImageQuality", "()I", "")]
			get {
				const string __id = "getImageQuality.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setImageQuality", "(I)V", "")]
			set {
				const string __id = "setImageQuality.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only here; the value is set through Builder.PreviewTargetMax.
		/// </summary>
		public unsafe int PreviewTargetMax {
			[global::Android.Runtime.Register ("getPreviewTargetMax", "()I", "")]
			get {
				const string __id = "getPreviewTargetMax.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Peer metadata for the settings class, shared by every property accessor in this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/persistence/PageStorageSettings", typeof (PageStorageSettings));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Used when wrapping an existing Java handle, for example the result of Builder.Build.
		/// </summary>
		internal PageStorageSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}



		/// <summary>
		/// Nested builder with its own peer metadata; each setter returns the builder Java hands
		/// back, which allows chaining.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/PageStorageSettings$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Starts with a zero handle; if one has already been attached by the time the body
			/// runs, it returns early so that no second Java object is created.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				if (Handle != IntPtr.Zero)
					return;

				try {
					// Creates the Java builder through its no-argument constructor. SetHandle
					// takes ownership of the resulting local reference before FinishCreateInstance
					// completes construction.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Sets the flag on the Java builder and wraps the builder it returns.
			/// </summary>
			[global::Android.Runtime.Register ("addImageFileFormatExtension", "(Z)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder AddImageFileFormatExtension (bool addImageFileFormatExtension)
			{
				const string __id = "addImageFileFormatExtension.(Z)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (addImageFileFormatExtension);
					return GetObject<global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Produces a new settings wrapper that owns the returned reference; it is read through
			/// PageStorageSettings' properties.
			/// </summary>
			[global::Android.Runtime.Register ("build", "()Lio/lorvovo/sdk/persistence/PageStorageSettings;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings Build ()
			{
				const string __id = "build.()Lio/lorvovo/sdk/persistence/PageStorageSettings;";
				try {
					return GetObject<global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("imageFormat", "(Lio/lorvovo/sdk/persistence/CameraImageFormat;)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder ImageFormat (global::IO.Lorvovo.Sdk.Persistence.CameraImageFormat imageFormat)
			{
				const string __id = "imageFormat.(Lio/lorvovo/sdk/persistence/CameraImageFormat;)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null format is passed as a zero handle.
					__args [0] = new JniArgumentValue ((imageFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageFormat).Handle);
					global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder __result = GetObject<global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
					// Keeps imageFormat alive until after the Java call has used its handle.
					global::System.GC.KeepAlive (imageFormat);
					return __result;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("imageQuality", "(I)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder ImageQuality (int imageQuality)
			{
				const string __id = "imageQuality.(I)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The quality value is forwarded unchecked.
					__args [0] = new JniArgumentValue (imageQuality);
					return GetObject<global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("previewTargetMax", "(I)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder PreviewTargetMax (int previewTargetMax)
			{
				const string __id = "previewTargetMax.(I)Lio/lorvovo/sdk/persistence/PageStorageSettings$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (previewTargetMax);
					return GetObject<global::IO.Lorvovo.Sdk.Persistence.PageStorageSettings.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Builder's own metadata, separate from the settings class, so lookups are made
			/// against the Builder class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/persistence/PageStorageSettings$Builder", typeof (PageStorageSettings.Builder));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
			/// Wraps an existing Java builder handle, such as one returned from a chained setter.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

	}
}
