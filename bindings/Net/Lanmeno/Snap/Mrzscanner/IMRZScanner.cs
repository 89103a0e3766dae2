/*
 * Declares the managed contract for the Java MRZScanner interface: six recognition calls, each
 * returning an MRZRecognitionResult. Four of them take the image as a byte array with three ints,
 * one takes a Bitmap with one int, and two add a Rect and a boolean. Implementations such as
 * StubMRZScanner marshal these calls to Java. The Register attribute on each method names the
 * handler the runtime uses when Java calls into a managed implementation.
 */
using System;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;
using Android.Graphics;

namespace Net.Lanmeno.Snap.Mrzscanner {
	/// <summary>
	/// The third argument names the invoker type used to wrap a Java object that implements this
	/// interface but has no managed class of its own.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/mrzscanner/MRZScanner", "", "Net.Lanmeno.Snap.Mrzscanner.IMRZScannerInvoker")]
	public interface IMRZScanner : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("recognizeMRZ", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZ_arrayBIIIHandler:Net.Lanmeno.Snap.Mrzscanner.IMRZScannerInvoker, Lorvovo.MRZ.SDK")]
		global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZ (byte[] p0, int p1, int p2, int p3);

		[global::Android.Runtime.Register ("recognizeMRZBGR", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZBGR_arrayBIIIHandler:Net.Lanmeno.Snap.Mrzscanner.IMRZScannerInvoker, Lorvovo.MRZ.SDK")]
		global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZBGR (byte[] p0, int p1, int p2, int p3);

		[global::Android.Runtime.Register ("recognizeMRZBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZBitmap_Landroid_graphics_Bitmap_IHandler:Net.Lanmeno.Snap.Mrzscanner.IMRZScannerInvoker, Lorvovo.MRZ.SDK")]
		global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZBitmap (global::Android.Graphics.Bitmap p0, int p1);

		[global::Android.Runtime.Register ("recognizeMRZJPEG", "([BIII)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZJPEG_arrayBIIIHandler:Net.Lanmeno.Snap.Mrzscanner.IMRZScannerInvoker, Lorvovo.MRZ.SDK")]
		global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZJPEG (byte[] p0, int p1, int p2, int p3);

		/// <summary>
		/// Both overlay variants take a Rect that may be null and a boolean. Their JNI signature
		/// ([BIIILandroid/graphics/Rect;Z) fixes the argument order as byte array, three ints,
		/// Rect, then boolean.
		/// </summary>
		[global::Android.Runtime.Register ("recognizeMRZJPEGWithFinderOverlay", "([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZJPEGWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler:Net.Lanmeno.Snap.Mrzscanner.IMRZScannerInvoker, Lorvovo.MRZ.SDK")]
		global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZJPEGWithFinderOverlay (byte[] p0, int p1, int p2, int p3, global::Android.Graphics.Rect? p4, bool p5);

		[global::Android.Runtime.Register ("recognizeMRZWithFinderOverlay", "([BIIILandroid/graphics/Rect;Z)Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;", "GetRecognizeMRZWithFinderOverlay_arrayBIIILandroid_graphics_Rect_ZHandler:Net.Lanmeno.Snap.Mrzscanner.IMRZScannerInvoker, Lorvovo.MRZ.SDK")]
		global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult RecognizeMRZWithFinderOverlay (byte[] p0, int p1, int p2, int p3, global::Android.Graphics.Rect? p4, bool p5);

	}
}
