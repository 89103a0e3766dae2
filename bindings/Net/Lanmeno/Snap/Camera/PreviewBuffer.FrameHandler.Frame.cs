/*
 * Exposes a Java frame record to managed code. Each property reads or writes one Java instance
 * field by name through JNI, and the public constructor builds the Java object from eight
 * arguments. The managed side caches no field values, so every get crosses into Java and returns
 * the field's current value, and every set writes straight into the Java object. Object-typed
 * fields are read through a local reference whose ownership passes to the returned wrapper. Writes
 * pass a temporary local reference, which is deleted once Java has stored its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='PreviewBuffer.FrameHandler.Frame']"
	[Register ("net/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame", DoNotGenerateAcw=true)]
	public class PreviewBufferFrameHandlerFrame : Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, taken from the shared member table; ThresholdClass returns
		/// it to the base class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// One static member table for the Java class name; every field access and the constructor
		/// look up their JNI IDs through it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/camera/PreviewBuffer$FrameHandler$Frame", typeof (PreviewBufferFrameHandlerFrame));

		[Register ("finderInnerThresholdPx")]
		public int FinderInnerThresholdPx {
			// The key is the Java field name plus its JNI type descriptor, here "I" for int;
			// likewise "frame.[B" means a byte array and "finderRect.Landroid/graphics/Rect;" an
			// object of that class.
			get { return _members.InstanceFields.GetInt32Value ("finderInnerThresholdPx.I", this); }
			set { _members.InstanceFields.SetValue ("finderInnerThresholdPx.I", this, value); }
		}

		[Register ("finderOuterThresholdPx")]
		public int FinderOuterThresholdPx {
			get { return _members.InstanceFields.GetInt32Value ("finderOuterThresholdPx.I", this); }
			set { _members.InstanceFields.SetValue ("finderOuterThresholdPx.I", this, value); }
		}

		[Register ("finderRect")]
		public global::Android.Graphics.Rect FinderRect {
			// GetObjectValue yields a local reference, and TransferLocalRef hands it to the
			// returned Rect wrapper, which then owns it.
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceFields.GetObjectValue ("finderRect.Landroid/graphics/Rect;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// Java keeps its own reference once the field is set, so the temporary local
				// reference is deleted in finally, even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("finderRect.Landroid/graphics/Rect;", this, new Java.Interop.JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("frame")]
		public global::System.Collections.Generic.IList<byte> Frame {
			// The Java byte array is wrapped as an IList<byte> over the returned local reference,
			// whose ownership passes to that wrapper.
			get { return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("frame.[B", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The list becomes a local handle to a Java byte array, which is stored in the
				// field; only the local handle is freed afterwards.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("frame.[B", this, new Java.Interop.JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("frameOrientation")]
		public int FrameOrientation {
			get { return _members.InstanceFields.GetInt32Value ("frameOrientation.I", this); }
			set { _members.InstanceFields.SetValue ("frameOrientation.I", this, value); }
		}

		[Register ("height")]
		public int Height {
			get { return _members.InstanceFields.GetInt32Value ("height.I", this); }
			set { _members.InstanceFields.SetValue ("height.I", this, value); }
		}

		[Register ("visibleRect")]
		public global::Android.Graphics.RectF VisibleRect {
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (_members.InstanceFields.GetObjectValue ("visibleRect.Landroid/graphics/RectF;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// Same pattern as FinderRect: a temporary local handle is made for the RectF,
				// stored in the field, then released.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("visibleRect.Landroid/graphics/RectF;", this, new Java.Interop.JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("width")]
		public int Width {
			get { return _members.InstanceFields.GetInt32Value ("width.I", this); }
			set { _members.InstanceFields.SetValue ("width.I", this, value); }
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as a frame passed in from Java; transfer
		/// says whether this wrapper takes over the reference.
		/// </summary>
		protected PreviewBufferFrameHandlerFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.camera']/class[@name='PreviewBuffer.FrameHandler.Frame']/constructor[@name='PreviewBuffer.FrameHandler.Frame' and count(parameter)=8 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect'] and parameter[6][@type='android.graphics.RectF'] and parameter[7][@type='int'] and parameter[8][@type='int']]"
		[Register (".ctor", "([BIIILandroid/graphics/Rect;Landroid/graphics/RectF;II)V", "")]
		public unsafe PreviewBufferFrameHandlerFrame (byte[] frame, int width, int height, int frameOrientation, global::Android.Graphics.Rect finderRect, global::Android.Graphics.RectF visibleRect, int finderInnerThresholdPx, int finderOuterThresholdPx) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor stops here, so a second Java
			// object is never created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java array, because Java code cannot read
			// managed memory directly.
			IntPtr native_frame = JNIEnv.NewArray (frame);
			try {
				var __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_frame);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (frameOrientation);
				// A null Rect or RectF reaches Java as a null reference; otherwise the wrapper's
				// existing handle is passed.
				__args [4] = new JniArgumentValue (finderRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) finderRect).Handle);
				__args [5] = new JniArgumentValue (visibleRect == null ? IntPtr.Zero : ((global::Java.Lang.Object) visibleRect).Handle);
				__args [6] = new JniArgumentValue (finderInnerThresholdPx);
				__args [7] = new JniArgumentValue (finderOuterThresholdPx);
				// Start allocates the Java object, SetHandle binds this wrapper to it, and Finish
				// runs the Java constructor, so the managed peer is already bound while that
				// constructor executes.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BIIILandroid/graphics/Rect;Landroid/graphics/RectF;II)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BIIILandroid/graphics/Rect;Landroid/graphics/RectF;II)V", this, __args);
			} finally {
				if (frame != null) {
					// The Java array's contents are copied back into frame, so writes made during
					// construction show up on the managed side. The KeepAlive calls keep the
					// arguments reachable until this point.
					JNIEnv.CopyArray (native_frame, frame);
					JNIEnv.DeleteLocalRef (native_frame);
					GC.KeepAlive (frame);
					GC.KeepAlive (finderRect);
					GC.KeepAlive (visibleRect);
				}
			}
		}

	}
}
