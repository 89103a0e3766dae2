/*
 * Wraps a Java operation that holds one ImageFilterType, plus a nested Parcelable creator, so
 * managed code can build, read, copy and parcel it through JNI. The constructor creates the Java
 * object from a filter type. FilterType and Component1 both read a filter type back, and Copy asks
 * Java for another FilterOperation with a given type. DescribeContents and WriteToParcel override
 * the Operation base and forward to Java with virtual dispatch. The nested Creator has its own
 * _members table and returns its results as plain Java.Lang.Object values, which callers must
 * cast.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.Process
{
	/// <summary>
	/// <para>FilterOperation is an operation that applies the given filter type to image. </para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/sdk/process/FilterOperation
	/// </java-name>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/FilterOperation", DoNotGenerateAcw=true)]
	public sealed class FilterOperation : global::IO.Lorvovo.Sdk.Process.Operation {
		/// <summary>
		/// Returns the JNI class handle resolved by this class's static _members and shared by all
		/// instances. The nested Creator resolves its own handle separately.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points base-class lookups at this type's _members rather than the Operation base's, so
		/// calls resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, gives the base its Java class handle and managed
		/// type, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value must match how the caller obtained
		/// javaReference.
		/// </summary>
		internal FilterOperation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation']/constructor[@name='FilterOperation' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.process.ImageFilterType']]"
		[global::Android.Runtime.Register (".ctor", "(Lio/lorvovo/sdk/process/ImageFilterType;)V", "")]
		public unsafe FilterOperation (global::IO.Lorvovo.Sdk.Process.ImageFilterType filterType) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so
			// construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null filterType is sent as a zero handle, which Java receives as null.
			__args [0] = new global::Java.Interop.JniArgumentValue (filterType == null ? IntPtr.Zero : ((global::Java.Lang.Object) filterType).Handle);
			// The Java object is built first, then SetHandle takes over its local reference, and
			// only then does FinishCreateInstance run. Reordering these steps would leave the
			// wrapper without its handle during completion.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sdk/process/ImageFilterType;)V", ((global::System.Object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sdk/process/ImageFilterType;)V", this, __args);

			// Only the raw handle went to Java, so filterType is kept reachable until construction
			// ends.
			global::System.GC.KeepAlive (filterType);
		}

		// NonvirtualManagedMethodCallGetter
		public unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType FilterType {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation']/method[@name='getFilterType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFilterType", "()Lio/lorvovo/sdk/process/ImageFilterType;", "")]
			get {
				// Calls getFilterType without virtual dispatch. The new wrapper owns the returned
				// local reference, so no manual release is needed.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFilterType.()Lio/lorvovo/sdk/process/ImageFilterType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Lio/lorvovo/sdk/process/ImageFilterType;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType Component1 ()
		{
			// Reads the value through the Java method component1 rather than getFilterType. This
			// code wraps whatever ImageFilterType object Java returns.
			const string __id = "component1.()Lio/lorvovo/sdk/process/ImageFilterType;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.process.ImageFilterType']]"
		[global::Android.Runtime.Register ("copy", "(Lio/lorvovo/sdk/process/ImageFilterType;)Lio/lorvovo/sdk/process/FilterOperation;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Process.FilterOperation Copy (global::IO.Lorvovo.Sdk.Process.ImageFilterType filterType)
		{
			// Returns a wrapper around the FilterOperation reference that Java's copy gives back.
			// The managed side makes no change to this instance.
			const string __id = "copy.(Lio/lorvovo/sdk/process/ImageFilterType;)Lio/lorvovo/sdk/process/FilterOperation;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null filterType is passed to Java as a zero handle.
				__args [0] = new global::Java.Interop.JniArgumentValue (filterType == null ? IntPtr.Zero : ((global::Java.Lang.Object) filterType).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.FilterOperation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (filterType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			// Uses virtual dispatch because the method overrides an Operation member. The int
			// result comes back unchanged.
			int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper alive while Java writes into it through its raw handle.
				global::System.GC.KeepAlive (parcel);
			}
		}

		/// <summary>
		/// Binds the outer Java class name to FilterOperation once. Every outer member looks up its
		/// method through this table by signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/FilterOperation", typeof (FilterOperation));
		/// <java-name>
		/// io/lorvovo/sdk/process/FilterOperation$Creator
		/// </java-name>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/process/FilterOperation$Creator", DoNotGenerateAcw=true)]
		public sealed class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			/// <summary>
			/// Resolves the nested Java class through the Creator's own _members, separate from the
			/// outer class's table.
			/// </summary>
			internal static IntPtr class_ref {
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
			/// Wraps an existing Creator reference. The transfer value decides ownership in the
			/// same way as the outer class's handle constructor.
			/// </summary>
			internal Creator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation.Creator']/constructor[@name='FilterOperation.Creator' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Creator () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a Java object is already bound. The constructor takes no
				// arguments, so nothing needs to be kept alive afterwards.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Uses the no-argument constructor signature, so null replaces the argument buffer
				// in both creation steps.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((global::System.Object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation.Creator']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[global::Android.Runtime.Register ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
			{
				// The Java signature returns Object, so the result is a plain Java.Lang.Object
				// that callers must cast to the type they expect.
				const string __id = "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null Parcel is sent as a zero handle.
					__args [0] = new global::Java.Interop.JniArgumentValue (@in == null ? IntPtr.Zero : @in.Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (@in);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='FilterOperation.Creator']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("newArray", "(I)[Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object[] NewArray (int size)
			{
				const string __id = "newArray.(I)[Ljava/lang/Object;";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (size);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// JNIEnv.GetArray copies the returned Java array into a new managed
				// Java.Lang.Object array of the same length. TransferLocalRef hands the Java
				// array's local reference to that call to release.
				return (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
			}

			/// <summary>
			/// Binds the nested Java class name to Creator, giving its members a method-lookup
			/// table separate from the outer class's.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/FilterOperation$Creator", typeof (Creator));
		}
	}
}
