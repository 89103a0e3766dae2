/*
 * Exposes a Java image processor that applies a list of Operation values to a Bitmap, optionally
 * forcing the CPU path, and returns the result as a new managed Bitmap wrapper. Instances can only
 * be created from existing Java handles, because the sole constructor is internal. Dispose
 * forwards to the Java object's own dispose method. The nested FilterTuneType holds integer
 * constants that name tuning kinds. FilterTuneTypeInvoker is the concrete type the runtime can
 * create when Java returns a FilterTuneType, since that class is abstract.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process
{
	//
	// ImageProcessor
	//
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/ImageProcessor", DoNotGenerateAcw=true)]
	public sealed class ImageProcessor : global::Java.Lang.Object, global::Com.Github.Rjeschke.Neetutils.Dispose.IDisposable {
		/// <summary>
		/// Methods are looked up by name and signature through these peer members rather than
		/// through cached method IDs.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/ImageProcessor", typeof (ImageProcessor));

		/// <summary>
		/// Handle of the Java class resolved through the peer members; nested types each resolve
		/// their own.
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
		/// Used only when wrapping a Java object that already exists; the ownership argument
		/// decides whether the incoming reference is adopted.
		/// </summary>
		internal ImageProcessor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("dispose", "()V", "")]
		public unsafe void Dispose ()
		{
			// The ID combines the Java method name with its JNI signature; "()V" means no
			// arguments and a void return.
			const string __id = "dispose.()V";
			// Calls the Java dispose() method through the peer members; this method itself does
			// not release the managed wrapper's handle.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("process", "(Landroid/graphics/Bitmap;Ljava/util/List;Z)Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap? Process (global::Android.Graphics.Bitmap? image, global::System.Collections.Generic.IList<Operation>? operations, bool forceCpu)
		{
			// In the signature, Z is the JNI code for the boolean forceCpu and the final type is
			// the Bitmap return.
			const string __id = "process.(Landroid/graphics/Bitmap;Ljava/util/List;Z)Landroid/graphics/Bitmap;";
			// The operations list is converted before the try block so the finally block can
			// always free the resulting local reference.
			IntPtr native_operations = global::Android.Runtime.JavaList<Operation>.ToLocalJniHandle (operations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null image is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new JniArgumentValue (native_operations);
				__args [2] = new JniArgumentValue (forceCpu);
				// A nonvirtual call is enough here because the class is sealed, so no managed
				// subclass can override Process.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned local reference is transferred to the managed Bitmap wrapper, which
				// then owns it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Cleanup sits in finally so the list reference is freed even when the Java call
				// throws. KeepAlive stops the image and list peers from being collected while Java
				// is still using their handles.
				JNIEnv.DeleteLocalRef (native_operations);
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (operations);
			}
		}

		/// <summary>
		/// Abstract wrapper whose main content is eighteen constants, each carrying its Java field
		/// name, and together they cover every value from 0 through 17 exactly once. Declaration
		/// order does not follow value order; for example, ImageTuneBlackPoint is 5 while
		/// ImageTuneBlackPointZeroBased is 14.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/process/ImageProcessor$FilterTuneType", DoNotGenerateAcw=true)]
		public abstract class FilterTuneType : global::Java.Lang.Object {
			protected FilterTuneType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/ImageProcessor$FilterTuneType", typeof (FilterTuneType));

			[Register ("IMAGE_TUNE_BLACK_POINT")]
			public const int ImageTuneBlackPoint = (int) 5;

			[Register ("IMAGE_TUNE_BLACK_POINT_ZERO_BASED")]
			public const int ImageTuneBlackPointZeroBased = (int) 14;

			[Register ("IMAGE_TUNE_BRIGHTNESS")]
			public const int ImageTuneBrightness = (int) 0;

			[Register ("IMAGE_TUNE_COMBINED_SATURATION_ZERO_BASED")]
			public const int ImageTuneCombinedSaturationZeroBased = (int) 17;

			[Register ("IMAGE_TUNE_COMBINED_WHITE_BLACK_POINT")]
			public const int ImageTuneCombinedWhiteBlackPoint = (int) 16;

			[Register ("IMAGE_TUNE_CONTRAST")]
			public const int ImageTuneContrast = (int) 1;

			[Register ("IMAGE_TUNE_CONTRAST_ZERO_BASED")]
			public const int ImageTuneContrastZeroBased = (int) 15;

			[Register ("IMAGE_TUNE_HIGHLIGHTS")]
			public const int ImageTuneHighlights = (int) 11;

			[Register ("IMAGE_TUNE_SATURATION")]
			public const int ImageTuneSaturation = (int) 7;

			[Register ("IMAGE_TUNE_SATURATION_BALANCE_LOWER_OFFSET")]
			public const int ImageTuneSaturationBalanceLowerOffset = (int) 2;

			[Register ("IMAGE_TUNE_SATURATION_BALANCE_UPPER_OFFSET")]
			public const int ImageTuneSaturationBalanceUpperOffset = (int) 3;

			[Register ("IMAGE_TUNE_SHADOW")]
			public const int ImageTuneShadow = (int) 10;

			[Register ("IMAGE_TUNE_SPECIAL_CONTRAST")]
			public const int ImageTuneSpecialContrast = (int) 12;

			[Register ("IMAGE_TUNE_TEMPERATURE")]
			public const int ImageTuneTemperature = (int) 9;

			[Register ("IMAGE_TUNE_TINT")]
			public const int ImageTuneTint = (int) 8;

			[Register ("IMAGE_TUNE_VIBRANCE")]
			public const int ImageTuneVibrance = (int) 4;

			[Register ("IMAGE_TUNE_WHITE_POINT")]
			public const int ImageTuneWhitePoint = (int) 6;

			[Register ("IMAGE_TUNE_WHITE_POINT_ZERO_BASED")]
			public const int ImageTuneWhitePointZeroBased = (int) 13;

			/// <summary>
			/// Handle of the nested Java class, resolved by its binary name that uses the $
			/// separator.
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
			/// Wraps the Java Companion class nested in FilterTuneType. It declares no members of
			/// its own beyond the peer plumbing.
			/// </summary>
			[global::Android.Runtime.Register ("io/lorvovo/sdk/process/ImageProcessor$FilterTuneType$Companion", DoNotGenerateAcw=true)]
			public sealed class Companion : global::Java.Lang.Object {
				static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/ImageProcessor$FilterTuneType$Companion", typeof (Companion));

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

				// This is sealed and there's a lax constructor
				// This means we can skip the slow trip through JNI and just create the thing
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}

		/// <summary>
		/// Concrete subclass registered under the same Java name, so the runtime has something it
		/// can instantiate when a Java FilterTuneType reaches managed code.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/process/ImageProcessor$FilterTuneType", DoNotGenerateAcw=true)]
		internal class FilterTuneTypeInvoker : FilterTuneType {

			/// <summary>
			/// Keyed on the invoker type, so its ManagedPeerType differs from that of
			/// FilterTuneType.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/process/ImageProcessor$FilterTuneType", typeof (FilterTuneTypeInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public FilterTuneTypeInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

	}
}
