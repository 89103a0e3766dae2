/*
 * Supplies the Java-to-C# direction for the business-card processor interface. When Java calls
 * processPages on an object implemented in C#, the runtime asks
 * GetProcessPages_Ljava_util_List_Ljava_util_Set_ZZHandler for a delegate. That delegate turns the
 * incoming JNI handles into managed objects, calls the C# ProcessPages and hands the result back
 * as a JNI reference.
 */
using System;

using System.Collections.Generic;

using System.Diagnostics.CodeAnalysis;



using Android.App;

using Android.Content;

using Android.Content.Res;

using Android.OS;

using Android.Runtime;

using Android.Views;

using Android.Widget;

using Java.Interop;

namespace IO.Lorvovo.Sdk.Businesscard {
	internal partial class IBusinessCardsImageProcessorInvoker : global::Java.Lang.Object, IBusinessCardsImageProcessor {

		/// <summary>
		/// Created on the first request and reused for every later call.
		/// </summary>
		static Delegate cb_processPages_Ljava_util_List_Ljava_util_Set_ZZ;
#pragma warning disable 0169
		static Delegate GetProcessPages_Ljava_util_List_Ljava_util_Set_ZZHandler ()
		{
			if (cb_processPages_Ljava_util_List_Ljava_util_Set_ZZ == null)
				cb_processPages_Ljava_util_List_Ljava_util_Set_ZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool, IntPtr>) n_ProcessPages_Ljava_util_List_Ljava_util_Set_ZZ);
			return cb_processPages_Ljava_util_List_Ljava_util_Set_ZZ;
		}

		static IntPtr n_ProcessPages_Ljava_util_List_Ljava_util_Set_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_pages, IntPtr native_ocrLanguages, bool performOCR, bool performAutoRotation)
		{
			// DoNotTransfer: the Java caller still owns these references, so the wrappers must not
			// delete them.
			global::IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.FromJniHandle (native_pages, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> ocrLanguages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.FromJniHandle (native_ocrLanguages, JniHandleOwnership.DoNotTransfer)!;
			// The result list becomes a local reference that goes back to Java as the method's
			// return value.
			IntPtr __ret = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Businesscard.BusinessCardsImageProcessorBusinessCardProcessingResult>.ToLocalJniHandle (__this.ProcessPages (pages, ocrLanguages, performOCR, performAutoRotation));
			return __ret;
		}
#pragma warning restore 0169

	}
}
