/*
 * Wraps a Java point class with two float coordinates that can be written to a Parcel, along with
 * its nested companion and parcel-creator classes. Each class resolves its calls through its own
 * JniPeerMembers table, keyed by Java method name plus JNI signature. Static helpers go through
 * StaticMethods and instance calls through InstanceMethods. Object arguments cross as raw handles,
 * with null becoming IntPtr.Zero, and their wrappers are kept alive until the call returns. Array
 * arguments are copied into a new Java array before the call and copied back afterwards, so
 * reordering done on the Java side shows up in the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Barcode.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/entity/ResultPoint", DoNotGenerateAcw=true)]
	public sealed class ResultPoint : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Looks up the Java class "io/lorvovo/sdk/barcode/entity/ResultPoint" and its members
		/// once for the whole type. Every static and instance call below resolves its method
		/// through this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/entity/ResultPoint", typeof (ResultPoint));

		/// <summary>
		/// Reads the class handle held by _members; no new reference is created, so there is
		/// nothing here for a caller to release.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The properties below all read the same _members table, so peer members, threshold class
		/// and threshold type stay consistent for this type.
		/// </summary>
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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over deleting
		/// the reference it is given.
		/// </summary>
		internal ResultPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/constructor[@name='ResultPoint' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register (".ctor", "(FF)V", "")]
		public unsafe ResultPoint (float x, float y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound this peer to a Java
			// object, so no second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(FF)V";
			try {
				// Coordinates go over in the order x then y, matching the (FF)V signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				// The local reference from StartCreateInstance is handed to SetHandle with
				// TransferLocalRef before FinishCreateInstance runs, so the constructor finishes
				// on an object this wrapper already owns.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// Dispatched as an abstract, virtual call, so the Java object's own
				// describeContents answers.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/method[@name='distance' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("distance", "(FFFF)F", "")]
		public static unsafe float Distance (float aX, float aY, float bX, float bY)
		{
			// Both overloads are named distance on the Java side and are told apart only by the
			// signature part of this key.
			const string __id = "distance.(FFFF)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (aX);
				__args [1] = new JniArgumentValue (aY);
				__args [2] = new JniArgumentValue (bX);
				__args [3] = new JniArgumentValue (bY);
				// Static call with no receiver; the four floats are passed in the order aX, aY,
				// bX, bY.
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/method[@name='distance' and count(parameter)=2 and parameter[1][@type='io.lorvovo.sdk.barcode.entity.ResultPoint'] and parameter[2][@type='io.lorvovo.sdk.barcode.entity.ResultPoint']]"
		[Register ("distance", "(Lio/lorvovo/sdk/barcode/entity/ResultPoint;Lio/lorvovo/sdk/barcode/entity/ResultPoint;)F", "")]
		public static unsafe float Distance (global::IO.Lorvovo.Sdk.Barcode.Entity.ResultPoint pattern1, global::IO.Lorvovo.Sdk.Barcode.Entity.ResultPoint pattern2)
		{
			const string __id = "distance.(Lio/lorvovo/sdk/barcode/entity/ResultPoint;Lio/lorvovo/sdk/barcode/entity/ResultPoint;)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null point is sent as a null Java reference rather than being rejected here.
				__args [0] = new JniArgumentValue (pattern1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) pattern1).Handle);
				__args [1] = new JniArgumentValue (pattern2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) pattern2).Handle);
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
				// Placed in finally so both wrappers stay reachable for the whole call, even if
				// the call throws.
				GC.KeepAlive (pattern1);
				GC.KeepAlive (pattern2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()F", "")]
		public unsafe float GetX ()
		{
			const string __id = "getX.()F";
			try {
				// A nonvirtual call binds directly to getX as declared on this class instead of
				// dispatching on the runtime class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()F", "")]
		public unsafe float GetY ()
		{
			const string __id = "getY.()F";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/method[@name='orderBestPatterns' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.barcode.entity.ResultPoint[]']]"
		[Register ("orderBestPatterns", "([Lio/lorvovo/sdk/barcode/entity/ResultPoint;)V", "")]
		public static unsafe void OrderBestPatterns (global::IO.Lorvovo.Sdk.Barcode.Entity.ResultPoint[] patterns)
		{
			const string __id = "orderBestPatterns.([Lio/lorvovo/sdk/barcode/entity/ResultPoint;)V";
			// Builds a new Java array that holds each element's handle; the Java method works on
			// this copy, not on the managed array.
			IntPtr native_patterns = JNIEnv.NewArray (patterns);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_patterns);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Copy-back: if Java reorders a three-element array in place, the same three
				// wrappers are written back into patterns[0..2] in the new order. The temporary
				// array's local reference is released only inside this null check.
				if (patterns != null) {
					JNIEnv.CopyArray (native_patterns, patterns);
					JNIEnv.DeleteLocalRef (native_patterns);
				}
				GC.KeepAlive (patterns);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
				// The flags enum crosses JNI as its underlying int value.
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the parcel wrapper alive until the Java write has finished, including when
				// it throws.
				GC.KeepAlive (parcel);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Companion']"
		[Register ("io/lorvovo/sdk/barcode/entity/ResultPoint$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Separate table for the nested companion class; its distance and orderBestPatterns
			/// are instance calls on a companion object, not statics.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/entity/ResultPoint$Companion", typeof (Companion));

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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Companion']/method[@name='distance' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
			[Register ("distance", "(FFFF)F", "")]
			public unsafe float Distance (float aX, float aY, float bX, float bY)
			{
				const string __id = "distance.(FFFF)F";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (aX);
					__args [1] = new JniArgumentValue (aY);
					__args [2] = new JniArgumentValue (bX);
					__args [3] = new JniArgumentValue (bY);
					// Unlike the outer static Distance, this goes through the companion object as
					// a nonvirtual instance call, with the same argument order.
					var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Companion']/method[@name='distance' and count(parameter)=2 and parameter[1][@type='io.lorvovo.sdk.barcode.entity.ResultPoint'] and parameter[2][@type='io.lorvovo.sdk.barcode.entity.ResultPoint']]"
			[Register ("distance", "(Lio/lorvovo/sdk/barcode/entity/ResultPoint;Lio/lorvovo/sdk/barcode/entity/ResultPoint;)F", "")]
			public unsafe float Distance (global::IO.Lorvovo.Sdk.Barcode.Entity.ResultPoint pattern1, global::IO.Lorvovo.Sdk.Barcode.Entity.ResultPoint pattern2)
			{
				const string __id = "distance.(Lio/lorvovo/sdk/barcode/entity/ResultPoint;Lio/lorvovo/sdk/barcode/entity/ResultPoint;)F";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (pattern1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) pattern1).Handle);
					__args [1] = new JniArgumentValue (pattern2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) pattern2).Handle);
					// Null points become null references, as in the outer overload; both wrappers
					// are kept alive in the finally block below.
					var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, __args);
					return __rm;
				} finally {
					GC.KeepAlive (pattern1);
					GC.KeepAlive (pattern2);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Companion']/method[@name='orderBestPatterns' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.barcode.entity.ResultPoint[]']]"
			[Register ("orderBestPatterns", "([Lio/lorvovo/sdk/barcode/entity/ResultPoint;)V", "")]
			public unsafe void OrderBestPatterns (global::IO.Lorvovo.Sdk.Barcode.Entity.ResultPoint[] patterns)
			{
				const string __id = "orderBestPatterns.([Lio/lorvovo/sdk/barcode/entity/ResultPoint;)V";
				// Same copy-in and copy-back handling as the outer OrderBestPatterns, so the
				// caller's array reflects any reordering done by Java.
				IntPtr native_patterns = JNIEnv.NewArray (patterns);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_patterns);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					if (patterns != null) {
						JNIEnv.CopyArray (native_patterns, patterns);
						JNIEnv.DeleteLocalRef (native_patterns);
					}
					GC.KeepAlive (patterns);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Creator']"
		[Register ("io/lorvovo/sdk/barcode/entity/ResultPoint$Creator", DoNotGenerateAcw=true)]
		public sealed class Creator : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			/// <summary>
			/// Peer table for the nested creator class, kept apart from the point's own table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/entity/ResultPoint$Creator", typeof (Creator));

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

			internal Creator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Creator']/constructor[@name='ResultPoint.Creator' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Creator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in the point constructor, an already-bound handle means no new Java object is
				// made.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				try {
					// The constructor takes no arguments, so null stands in for the argument block
					// in both the start and finish steps.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Creator']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[Register ("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel @in)
			{
				const string __id = "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (@in == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					// The result is typed java.lang.Object to match the signature, so reaching
					// ResultPoint needs a Java-aware cast by the caller.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (@in);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='ResultPoint.Creator']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("newArray", "(I)[Ljava/lang/Object;", "")]
			public unsafe global::Java.Lang.Object[] NewArray (int size)
			{
				const string __id = "newArray.(I)[Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (size);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// GetArray takes ownership of the returned array reference and builds a
					// managed Java.Lang.Object[] from its elements.
					return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
				} finally {
				}
			}

		}

	}
}
