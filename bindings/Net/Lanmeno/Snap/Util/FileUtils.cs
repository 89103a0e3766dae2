/*
 * Exposes the static Java methods of net/lanmeno/snap/util/FileUtils to C#. Each wrapper turns its
 * string and Context arguments into JNI argument values, calls the Java method through the shared
 * _members table using a key made of the method name and its JNI signature, and wraps any returned
 * java.io.File as a managed peer. String arguments become Java local references that are deleted
 * in a finally block, so no reference outlives a single call. Context arguments are passed only as
 * raw handles, so GC.KeepAlive holds them until Java returns. The string overload of
 * IsFileNameSafe wraps its text and forwards to the ICharSequence overload.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.IO;

namespace Net.Lanmeno.Snap.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/FileUtils", DoNotGenerateAcw=true)]
	public class FileUtils : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/field[@name='LORVOVO_SDK_FILES_DIR']"
		[Register ("LORVOVO_SDK_FILES_DIR")]
		public const string LorvovoSdkFilesDir = (string) "lorvovo-sdk";
		
		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved. Because it is static,
		/// it is the same for every instance and can be read before any instance exists.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class invocations resolve methods against net/lanmeno/snap/util/FileUtils through
		/// this member table rather than against java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for. Both values come from _members, so they always
		/// describe FileUtils itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected FileUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Single lookup table for the Java class, shared by all members. Every wrapper below finds
		/// its Java method here by a "name.signature" key, so a key that does not match the Java
		/// side fails only when the method is called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/FileUtils", typeof (FileUtils));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FileUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already gave this wrapper a Java handle, the Java object
			// exists, and creating it again would leave two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Creation happens in three steps. The object is started for the runtime type, which
			// may be a managed subclass. SetHandle then takes ownership of the local reference.
			// Finally FinishCreateInstance completes the ()V constructor call, after the wrapper
			// is already bound.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/method[@name='ensureDirExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ensureDirExists", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool EnsureDirExists (string? directoryPath)
		{
			// A null directoryPath becomes a null handle, so the Java method receives null. The
			// local reference is created before the try block so that finally can always delete
			// it.
			var native_directoryPath = JNIEnv.NewString (directoryPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_directoryPath);
				// The signature (Ljava/lang/String;)Z means one String parameter and a boolean
				// result. The boolean is returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("ensureDirExists.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_directoryPath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/method[@name='getAppFilesDirOrShowError' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getAppFilesDirOrShowError", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe Java.IO.File? GetAppFilesDirOrShowError (Android.Content.Context? context, string? directoryName)
		{
			var native_directoryName = JNIEnv.NewString (directoryName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent to Java as a null handle and is not rejected here. The
				// cast only reads the handle of the managed peer. Arguments must follow the
				// signature order: Context first, then String.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_directoryName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getAppFilesDirOrShowError.(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", __args);
				// TransferLocalRef gives the returned local reference to the new wrapper. A null
				// handle yields null, so a null from Java reaches the caller as null.
				var __result = global::Java.Lang.Object.GetObject<Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_directoryName);
				// Only the raw handle of context went to Java. KeepAlive stops the managed peer
				// from being collected and its reference released while the call is still running.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/method[@name='getExternalCacheDirOrShowError' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getExternalCacheDirOrShowError", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe Java.IO.File? GetExternalCacheDirOrShowError (Android.Content.Context? context, string? directoryName)
		{
			var native_directoryName = JNIEnv.NewString (directoryName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_directoryName);
				// Marshals arguments exactly like GetAppFilesDirOrShowError; only the Java method
				// name in the key differs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getExternalCacheDirOrShowError.(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", __args);
				var __result = global::Java.Lang.Object.GetObject<Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_directoryName);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/method[@name='getExternalFilesDirOrShowError' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getExternalFilesDirOrShowError", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe Java.IO.File? GetExternalFilesDirOrShowError (Android.Content.Context? context, string? directoryName)
		{
			var native_directoryName = JNIEnv.NewString (directoryName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_directoryName);
				// Same Context-then-String marshalling and File wrapping as the two methods above.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getExternalFilesDirOrShowError.(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", __args);
				var __result = global::Java.Lang.Object.GetObject<Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_directoryName);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/method[@name='getExternalStorageDirOrShowError' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getExternalStorageDirOrShowError", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe Java.IO.File? GetExternalStorageDirOrShowError (Android.Content.Context? context, string? directoryName)
		{
			var native_directoryName = JNIEnv.NewString (directoryName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_directoryName);
				// Same pattern again. The Java method is chosen only by this key, so the name and
				// signature must match the Java class exactly.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getExternalStorageDirOrShowError.(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", __args);
				var __result = global::Java.Lang.Object.GetObject<Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_directoryName);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/method[@name='getFilesDirOrShowError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getFilesDirOrShowError", "(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe Java.IO.File? GetFilesDirOrShowError (string? parentDirPath, string? directoryName)
		{
			// Two strings become two local references, and both are deleted in finally. There is
			// no managed object passed by handle here, so no KeepAlive is needed.
			var native_parentDirPath = JNIEnv.NewString (parentDirPath);
			var native_directoryName = JNIEnv.NewString (directoryName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_parentDirPath);
				__args [1] = new JniArgumentValue (native_directoryName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getFilesDirOrShowError.(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", __args);
				// The File wrapper is returned straight away. The finally block still runs
				// afterwards and frees both string references.
				return global::Java.Lang.Object.GetObject<Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_parentDirPath);
				JNIEnv.DeleteLocalRef (native_directoryName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util']/class[@name='FileUtils']/method[@name='isFileNameSafe' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("isFileNameSafe", "(Ljava/lang/CharSequence;)Z", "")]
		public static unsafe bool IsFileNameSafe (Java.Lang.ICharSequence? name)
		{
			// Converts any ICharSequence, whether a Java string or a managed implementation, into
			// a local reference, with null giving a null handle. The reference is deleted in
			// finally, and name is kept alive until Java returns.
			var native_name = global::Android.Runtime.CharSequence.ToLocalJniHandle (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isFileNameSafe.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (name);
			}
		}

		/// <summary>
		/// Convenience overload for plain strings. null is passed on as null; any other text is
		/// wrapped in a Java.Lang.String.
		/// </summary>
		public static bool IsFileNameSafe (string? name)
		{
			var jls_name = name == null ? null : new Java.Lang.String (name);
			var __result = IsFileNameSafe (jls_name);
			// Disposing the temporary Java.Lang.String releases its Java reference straight after
			// the call instead of waiting for garbage collection.
			jls_name?.Dispose ();
			return __result;
		}

	}
}
