/*
 * Wraps a Java rotation operation that holds an int number of degrees and can be written to, and
 * rebuilt from, an Android Parcel. The constructor creates the Java object, while Degrees,
 * Component1 and Copy read or derive values from it through nonvirtual JNI calls resolved by
 * signature in the shared _members table. DescribeContents and WriteToParcel override the base
 * Operation members and dispatch to the Java implementation. The nested Creator wraps the Java
 * object that Parcel reads use to rebuild instances or to allocate arrays of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/RotateOperation", DoNotGenerateAcw=true)]
	public sealed class RotateOperation : global::IO.Lorvovo.Sdk.Process.Operation {

		/// <summary>
		/// The new modifier hides the same-named member of the base Operation wrapper, so each type
		/// reports its own Java class handle.
		/// </summary>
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
		/// Used by the runtime to wrap a Java instance returned across JNI, for example the result
		/// of Copy or CreateFromParcel.
		/// </summary>
		internal RotateOperation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/constructor[@name='RotateOperation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe RotateOperation (int degrees) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(I)V";
			var __args = stackalloc JniArgumentValue [1];
			// The int goes through by value with no range check here, so any value, including
			// negative ones or values above 360, reaches the Java constructor as given.
			__args [0] = new JniArgumentValue (degrees);
			// Same start, bind and finish sequence as other constructors; no KeepAlive follows
			// because the only argument is a value type.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Per-type lookup table keyed by the JNI class name; all members below resolve their
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("io/lorvovo/sdk/process/RotateOperation", typeof (RotateOperation));

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/field[@name='degrees']"
		public unsafe int Degrees {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/method[@name='getDegrees' and count(parameter)=0]"
			[Register ("getDegrees", "()I", "")]
			get {
				const string __id = "getDegrees.()I";
				try {
					// A nonvirtual call binds directly to this class's getDegrees rather than
					// looking up an override on the object's runtime class.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			const string __id = "component1.()I";
			try {
				// Calls the Java component1 method, a separate JNI entry from getDegrees, with no
				// arguments, and returns its int unchanged.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("copy", "(I)Lio/lorvovo/sdk/process/RotateOperation;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Process.RotateOperation Copy (int degrees)
		{
			const string __id = "copy.(I)Lio/lorvovo/sdk/process/RotateOperation;";
			var __args = stackalloc JniArgumentValue [1];
			// The result is a separate wrapper around whatever object the Java copy method
			// returns, and it takes over that local reference.
			__args [0] = new JniArgumentValue (degrees);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.RotateOperation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// Dispatches on the Java object, so the Java class's implementation of this
				// Parcelable method supplies the flags value.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (parcel);
			// The enum is cast to its int value because the JNI signature takes an int; for
			// example, ParcelableWriteFlags.ReturnValue passes 1 and None passes 0.
			__args [1] = new JniArgumentValue ((int) flags);
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the parcel's wrapper reachable until the Java write has finished, so its
				// reference is not released mid-call.
				global::System.GC.KeepAlive (parcel);
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/class[@name='RotateOperation.Creator']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/process/RotateOperation$Creator", DoNotGenerateAcw=true)]
		public sealed class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			/// <summary>
			/// Class handle for the nested Java class, whose JNI name joins the outer and inner
			/// names with a dollar sign; Creator keeps its own _members table, separate from the
			/// outer type's.
			/// </summary>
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
			/// Lets the runtime wrap a Creator instance that already exists on the Java side.
			/// </summary>
			internal Creator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/class[@name='RotateOperation.Creator']/constructor[@name='RotateOperation.Creator' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Creator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				// The Java constructor takes no arguments, so null is passed in place of an
				// argument array.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Resolves the nested class's methods; it is separate from the outer RotateOperation
			/// lookup table.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("io/lorvovo/sdk/process/RotateOperation$Creator", typeof (RotateOperation.Creator));

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/class[@name='RotateOperation.Creator']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[Register ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
			{
				const string __id = "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;";
				var __args = stackalloc JniArgumentValue [1];
				// @in is escaped because in is a C# keyword; the Java method reads its object from
				// this parcel.
				__args [0] = new JniArgumentValue (@in);
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The result is typed as a plain Java object, so callers must convert it to
					// RotateOperation before using its members.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (@in);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='RotateOperation']/class[@name='RotateOperation.Creator']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("newArray", "(I)[Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object[] NewArray (int size)
			{
				const string __id = "newArray.(I)[Ljava/lang/Object;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (size);
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// GetArray copies the elements of the returned Java array into a new managed
					// Java.Lang.Object array and takes over the local reference.
					return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
				} finally {
				}
			}

		}

	}
}
