using System;
using System.Collections.Generic;

using Android.Runtime;

namespace IO.Lorvovo.Multipleobjectsscanner
{
	/// <summary>
	/// <para>Detector for several objects/documents on an image. <c>io.lorvovo.multipleobjectsscanner.MultipleObjectsDetector</c></para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector
	/// </java-name>
	[global::Android.Runtime.Register("io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector", "", "IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetectorInvoker")]
	public interface IMultipleObjectsDetector : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// <para>Detects objects/documents on a `Bitmap` image.</para>
		/// </summary>
		/// <returns>
		/// <para>List of polygons found on the image.</para>
		/// </returns>
		/// <java-name>
		/// detectOnBitmap
		/// </java-name>
		[global::Android.Runtime.Register("detectOnBitmap", "(Landroid/graphics/Bitmap;)Ljava/util/List;", "GetDetectOnBitmap_Landroid_graphics_Bitmap_Handler:IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetectorInvoker, Lorvovo.SDK.Core")]
		global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> DetectOnBitmap(global::Android.Graphics.Bitmap image);

		/// <summary>
		/// <para>Detects objects/documents on a `Bitmap` image with the given orientation.</para>
		/// </summary>
		/// <returns>
		/// <para>List of polygons found on the image.</para>
		/// </returns>
		/// <java-name>
		/// detectOnBitmap
		/// </java-name>
		[global::Android.Runtime.Register("detectOnBitmap", "(Landroid/graphics/Bitmap;I)Ljava/util/List;", "GetDetectOnBitmap_Landroid_graphics_Bitmap_IHandler:IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetectorInvoker, Lorvovo.SDK.Core")]
		global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> DetectOnBitmap(global::Android.Graphics.Bitmap image, int orientation);

		/// <summary>
		/// <para>Detects objects/documents on an NV21 image.</para>
		/// </summary>
		/// <returns>
		/// <para>List of polygons found on the image.</para>
		/// </returns>
		/// <java-name>
		/// detectOnNV21
		/// </java-name>
		[global::Android.Runtime.Register("detectOnNV21", "([BIII)Ljava/util/List;", "GetDetectOnNV21_arrayBIIIHandler:IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetectorInvoker, Lorvovo.SDK.Core")]
		global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> DetectOnNV21(byte[] nv21, int width, int height, int orientation);

		/// <summary>
		/// <para>Set new params.</para>
		/// </summary>
		/// <java-name>
		/// setParams
		/// </java-name>
		[global::Android.Runtime.Register("setParams", "(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$Params;)V", "GetSetParams_Lio_lorvovo_multipleobjectsscanner_MultipleObjectsDetector_Params_Handler:IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetectorInvoker, Lorvovo.SDK.Core")]
		void SetParams(global::IO.Lorvovo.Multipleobjectsscanner.MultipleObjectsDetectorParams @params);
	}
}
