/*
 * Exposes a Java page object to managed code as the Page class, with each property and method
 * forwarding through JNI to the matching Java getter, setter or method by a name-and-signature key
 * in the shared _members table. Calls run both ways: managed callers go out through _members,
 * while the static n_ methods, reached through delegates that each Get…Handler builds once and
 * caches, let Java call into a managed subclass's overrides. Java objects are passed as JNI local
 * references, and each step fixes who releases them: TransferLocalRef hands the reference to the
 * wrapper or conversion, DoNotTransfer leaves it with the caller, and explicit DeleteLocalRef
 * calls free the handles this code creates itself. The nested ImageType class wraps a Java enum
 * whose constants act as the key for GetImageSize and SetImageSize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Android.Graphics;
using IO.Lorvovo.Sdk.Process;
using Android.Util;

namespace Net.Lanmeno.Snap.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/entity/Page", DoNotGenerateAcw=true)]
	public class Page : global::Java.Lang.Object, global::Android.OS.IParcelable {
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Every read goes back to the Java static field CREATOR rather than keeping a managed
			// copy, so a value assigned from either side is what the next read returns.
			get {
				// The field read yields a local reference that GetObject takes over through
				// TransferLocalRef, so this getter deletes nothing itself.
				return global::Java.Lang.Object.GetObject<Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A new local reference is made just for the field write, and this setter owns it.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The key string joins the Java field name and its JNI type descriptor; both
					// halves must match the Java declaration for the lookup to find the field.
					_members.StaticFields.SetValue ("CREATOR.Landroid/os/Parcelable$Creator;", new JniObjectReference (local_value));
				} finally {
					// SetValue only borrows the reference, so it is deleted here whether or not
					// the write throws, which stops repeated assignments from filling the JNI
					// local reference table.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Gives code in the same assembly the JNI class handle that _members holds for
		/// net/lanmeno/snap/entity/Page.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's member table, so calls made through the
		/// base type resolve against the Page Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding
		/// stands for; the runtime compares them with an instance's actual type when it chooses how
		/// to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Page (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/constructor[@name='Page' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Page () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, as when the runtime builds
			// this managed peer for an object that Java created, so the constructor keeps that
			// object and returns.
			if (Handle != IntPtr.Zero)
				return;

			// Construction is split in two steps: StartCreateInstance produces the Java object for
			// the runtime type from GetType(), so a managed subclass is built as itself rather
			// than as plain Page.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// SetHandle must come before FinishCreateInstance so the wrapper already owns the new
			// object when construction completes; TransferLocalRef hands it the local reference
			// from the previous step.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// The signature string here has to equal the one passed to StartCreateInstance and the
			// one in the Register attribute.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/constructor[@name='Page' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Page (string id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor when a Java object is already
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			// The id is copied into a new Java string whose local reference this constructor owns
			// until the finally block below.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				// The one-slot argument array lives on the stack and is only valid in this frame,
				// which suffices because both create calls finish before the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the local reference after construction leaves the Java string reachable
				// if the Java object stored it, and it runs even when construction throws.
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Holds the delegate through which Java reaches the managed Id getter; it is built on the
		/// first request and reused afterward.
		/// </summary>
		static Delegate cb_getId;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the Id getter names this method as its connector, and the
		/// runtime finds it by that name when a managed subclass is registered with Java, so its
		/// name must stay in step with the attribute.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetId in the runtime's exception handling
			// before Java is given the delegate.
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Entry point that Java calls: jnienv and native__this are borrowed, so the peer lookup
		/// uses DoNotTransfer and leaves the reference with the JNI caller.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			// Reading Id on the managed peer reaches a subclass override; the result is turned
			// into a new Java string whose local reference Java receives as the return value.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Id);
		}

		public virtual unsafe string Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				// Only a getter is bound. The call's local reference is converted to a managed
				// string and released by GetString because of TransferLocalRef.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning restore 0169
		static Delegate cb_getImageFilterType;
#pragma warning disable 0169
		/// <summary>
		/// Same build-once caching as the Id handler, here for the getImageFilterType callback.
		/// </summary>
		static Delegate GetGetImageFilterTypeHandler ()
		{
			if (cb_getImageFilterType == null)
				cb_getImageFilterType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageFilterType);
			return cb_getImageFilterType;
		}

		static IntPtr n_GetImageFilterType (IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle hands Java a new local reference to the Java object behind the
			// managed ImageFilterType value.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ImageFilterType);
		}
#pragma warning restore 0169

		static Delegate cb_setImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_;
#pragma warning disable 0169
		static Delegate GetSetImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_Handler ()
		{
			if (cb_setImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_ == null)
				cb_setImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_);
			return cb_setImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_;
		}

		/// <summary>
		/// Java lends both the target and the new value; each is wrapped with DoNotTransfer, and
		/// the assignment goes through the managed property so a subclass override receives it.
		/// </summary>
		static void n_SetImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageFilterType)
		{
			global::Net.Lanmeno.Snap.Entity.Page __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Process.ImageFilterType imageFilterType = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (native_imageFilterType, JniHandleOwnership.DoNotTransfer);
			__this.ImageFilterType = imageFilterType;
		}
#pragma warning restore 0169

		public virtual unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType ImageFilterType {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='getImageFilterType' and count(parameter)=0]"
			[Register ("getImageFilterType", "()Lio/lorvovo/sdk/process/ImageFilterType;", "GetGetImageFilterTypeHandler")]
			get {
				// The returned local reference is owned by the resulting wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getImageFilterType.()Lio/lorvovo/sdk/process/ImageFilterType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setImageFilterType", "(Lio/lorvovo/sdk/process/ImageFilterType;)V", "GetSetImageFilterType_Lio_lorvovo_sdk_process_ImageFilterType_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value goes to Java as IntPtr.Zero, which Java reads as null; otherwise
				// the wrapper's own handle is passed without making a new reference.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setImageFilterType.(Lio/lorvovo/sdk/process/ImageFilterType;)V", this, __args);
				// GC.KeepAlive keeps the managed wrapper reachable until the Java call has
				// returned, so its handle cannot be released by finalization while Java is still
				// using it.
				GC.KeepAlive (value);
			}
		}

		static Delegate cb_getPageSize;
#pragma warning disable 0169
		static Delegate GetGetPageSizeHandler ()
		{
			if (cb_getPageSize == null)
				cb_getPageSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageSize);
			return cb_getPageSize;
		}

		static IntPtr n_GetPageSize (IntPtr jnienv, IntPtr native__this)
		{
			// Same return path as n_GetImageFilterType: the managed PDFPageSize becomes a new
			// local reference for Java.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PageSize);
		}
#pragma warning restore 0169

		static Delegate cb_setPageSize_Lio_lorvovo_sdk_process_PDFPageSize_;
#pragma warning disable 0169
		static Delegate GetSetPageSize_Lio_lorvovo_sdk_process_PDFPageSize_Handler ()
		{
			if (cb_setPageSize_Lio_lorvovo_sdk_process_PDFPageSize_ == null)
				cb_setPageSize_Lio_lorvovo_sdk_process_PDFPageSize_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPageSize_Lio_lorvovo_sdk_process_PDFPageSize_);
			return cb_setPageSize_Lio_lorvovo_sdk_process_PDFPageSize_;
		}

		static void n_SetPageSize_Lio_lorvovo_sdk_process_PDFPageSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageSize)
		{
			global::Net.Lanmeno.Snap.Entity.Page __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (native_pageSize, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property rather than calling Java directly lets a managed
			// override of PageSize see values that Java sets.
			__this.PageSize = pageSize;
		}
#pragma warning restore 0169

		public virtual unsafe global::IO.Lorvovo.Sdk.Process.PDFPageSize PageSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='getPageSize' and count(parameter)=0]"
			[Register ("getPageSize", "()Lio/lorvovo/sdk/process/PDFPageSize;", "GetGetPageSizeHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPageSize.()Lio/lorvovo/sdk/process/PDFPageSize;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPageSize", "(Lio/lorvovo/sdk/process/PDFPageSize;)V", "GetSetPageSize_Lio_lorvovo_sdk_process_PDFPageSize_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-IntPtr.Zero and KeepAlive pattern as the ImageFilterType setter.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPageSize.(Lio/lorvovo/sdk/process/PDFPageSize;)V", this, __args);
				GC.KeepAlive (value);
			}
		}

		static Delegate cb_getParameters;
#pragma warning disable 0169
		static Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParameters);
			return cb_getParameters;
		}

		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Parameters);
		}
#pragma warning restore 0169

		/// <summary>
		/// Only getParameters is bound, so the Bundle cannot be replaced through this class, and no
		/// n_ setter exists for it.
		/// </summary>
		public virtual unsafe global::Android.OS.Bundle Parameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='getParameters' and count(parameter)=0]"
			[Register ("getParameters", "()Landroid/os/Bundle;", "GetGetParametersHandler")]
			get {
				// The Bundle's local reference becomes owned by its wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getParameters.()Landroid/os/Bundle;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPolygon;
#pragma warning disable 0169
		static Delegate GetGetPolygonHandler ()
		{
			if (cb_getPolygon == null)
				cb_getPolygon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolygon);
			return cb_getPolygon;
		}

		static IntPtr n_GetPolygon (IntPtr jnienv, IntPtr native__this)
		{
			// JavaList<PointF>.ToLocalJniHandle produces a java.util.List local reference from the
			// managed list that Java receives as the return value.
			return global::Android.Runtime.JavaList<Android.Graphics.PointF>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Polygon);
		}
#pragma warning restore 0169

		static Delegate cb_setPolygon_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetPolygon_Ljava_util_List_Handler ()
		{
			if (cb_setPolygon_Ljava_util_List_ == null)
				cb_setPolygon_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPolygon_Ljava_util_List_);
			return cb_setPolygon_Ljava_util_List_;
		}

		static void n_SetPolygon_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygon)
		{
			global::Net.Lanmeno.Snap.Entity.Page __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The borrowed java.util.List is wrapped as IList<PointF> without taking the
			// reference, then stored through the managed Polygon property.
			global::System.Collections.Generic.IList<Android.Graphics.PointF> polygon = global::Android.Runtime.JavaList<Android.Graphics.PointF>.FromJniHandle (native_polygon, JniHandleOwnership.DoNotTransfer);
			__this.Polygon = polygon;
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<Android.Graphics.PointF> Polygon {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='getPolygon' and count(parameter)=0]"
			[Register ("getPolygon", "()Ljava/util/List;", "GetGetPolygonHandler")]
			get {
				// FromJniHandle takes over the local reference through TransferLocalRef and
				// exposes the Java list as IList<PointF>.
				return global::Android.Runtime.JavaList<Android.Graphics.PointF>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPolygon.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPolygon", "(Ljava/util/List;)V", "GetSetPolygon_Ljava_util_List_Handler")]
			set {
				// The list needs a converted handle of its own, unlike the object setters that
				// pass an existing wrapper handle, so this setter owns a local reference.
				IntPtr native_value = global::Android.Runtime.JavaList<Android.Graphics.PointF>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPolygon.(Ljava/util/List;)V", this, __args);
				} finally {
					// The finally block deletes that reference and keeps value alive until the
					// call has returned, whether or not setPolygon throws.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_isProcessed;
#pragma warning disable 0169
		static Delegate GetIsProcessedHandler ()
		{
			if (cb_isProcessed == null)
				cb_isProcessed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsProcessed);
			return cb_isProcessed;
		}

		static bool n_IsProcessed (IntPtr jnienv, IntPtr native__this)
		{
			// A Java boolean maps straight to bool, so no reference handling is needed in this
			// direction.
			return global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Processed;
		}
#pragma warning restore 0169

		static Delegate cb_setProcessed_Z;
#pragma warning disable 0169
		static Delegate GetSetProcessed_ZHandler ()
		{
			if (cb_setProcessed_Z == null)
				cb_setProcessed_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetProcessed_Z);
			return cb_setProcessed_Z;
		}

		static void n_SetProcessed_Z (IntPtr jnienv, IntPtr native__this, bool processed)
		{
			global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Processed = processed;
		}
#pragma warning restore 0169

		public virtual unsafe bool Processed {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='isProcessed' and count(parameter)=0]"
			[Register ("isProcessed", "()Z", "GetIsProcessedHandler")]
			get {
				// No argument array is needed; the bool comes back from JNI as is.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isProcessed.()Z", this, null);
			}
			[Register ("setProcessed", "(Z)V", "GetSetProcessed_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No GC.KeepAlive follows this call because a bool carries no Java reference.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setProcessed.(Z)V", this, __args);
			}
		}

		static Delegate cb_getRotationType;
#pragma warning disable 0169
		static Delegate GetGetRotationTypeHandler ()
		{
			if (cb_getRotationType == null)
				cb_getRotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRotationType);
			return cb_getRotationType;
		}

		static IntPtr n_GetRotationType (IntPtr jnienv, IntPtr native__this)
		{
			// The managed RotationType value goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RotationType);
		}
#pragma warning restore 0169

		static Delegate cb_setRotationType_Lnet_lanmeno_snap_entity_RotationType_;
#pragma warning disable 0169
		static Delegate GetSetRotationType_Lnet_lanmeno_snap_entity_RotationType_Handler ()
		{
			if (cb_setRotationType_Lnet_lanmeno_snap_entity_RotationType_ == null)
				cb_setRotationType_Lnet_lanmeno_snap_entity_RotationType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRotationType_Lnet_lanmeno_snap_entity_RotationType_);
			return cb_setRotationType_Lnet_lanmeno_snap_entity_RotationType_;
		}

		static void n_SetRotationType_Lnet_lanmeno_snap_entity_RotationType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rotationType)
		{
			global::Net.Lanmeno.Snap.Entity.Page __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// RotationType here is the type from Net.Lanmeno.Snap.Entity, while ImageFilterType
			// and PDFPageSize come from IO.Lorvovo.Sdk.Process; each JNI signature names its own
			// package.
			global::Net.Lanmeno.Snap.Entity.RotationType rotationType = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (native_rotationType, JniHandleOwnership.DoNotTransfer);
			__this.RotationType = rotationType;
		}
#pragma warning restore 0169

		public virtual unsafe global::Net.Lanmeno.Snap.Entity.RotationType RotationType {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='getRotationType' and count(parameter)=0]"
			[Register ("getRotationType", "()Lnet/lanmeno/snap/entity/RotationType;", "GetGetRotationTypeHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRotationType.()Lnet/lanmeno/snap/entity/RotationType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRotationType", "(Lnet/lanmeno/snap/entity/RotationType;)V", "GetSetRotationType_Lnet_lanmeno_snap_entity_RotationType_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null and KeepAlive handling as the other object setters.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRotationType.(Lnet/lanmeno/snap/entity/RotationType;)V", this, __args);
				GC.KeepAlive (value);
			}
		}

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			// The int from the managed DescribeContents, possibly an override, is returned to Java
			// unchanged.
			return global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Together with WriteToParcel and CREATOR this makes up the Android Parcelable
			// contract that the class declares through IParcelable.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
		}

		static Delegate cb_getImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_;
#pragma warning disable 0169
		static Delegate GetGetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_Handler ()
		{
			if (cb_getImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_ == null)
				cb_getImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_);
			return cb_getImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_;
		}

		static IntPtr n_GetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageType)
		{
			// Both the target and imageType are borrowed from Java and wrapped with DoNotTransfer.
			global::Net.Lanmeno.Snap.Entity.Page __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page.ImageType imageType = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (native_imageType, JniHandleOwnership.DoNotTransfer);
			// The Point from the managed GetImageSize is returned to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.GetImageSize (imageType));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='getImageSize' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Page.ImageType']]"
		[Register ("getImageSize", "(Lnet/lanmeno/snap/entity/Page$ImageType;)Landroid/graphics/Point;", "GetGetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_Handler")]
		public virtual unsafe global::Android.Graphics.Point GetImageSize (global::Net.Lanmeno.Snap.Entity.Page.ImageType imageType)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null imageType reaches Java as null; what getImageSize does with it is up to the
			// Java side.
			__args [0] = new JniArgumentValue (imageType == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageType).Handle);
			// The Point's local reference is owned by its wrapper through TransferLocalRef, and
			// the result is stored before KeepAlive so imageType stays alive through the whole
			// call.
			global::Android.Graphics.Point __result = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getImageSize.(Lnet/lanmeno/snap/entity/Page$ImageType;)Landroid/graphics/Point;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (imageType);
			return __result;
		}

		static Delegate cb_setImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_II;
#pragma warning disable 0169
		static Delegate GetSetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_IIHandler ()
		{
			if (cb_setImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_II == null)
				cb_setImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_SetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_II);
			return cb_setImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_II;
		}

		static void n_SetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_II (IntPtr jnienv, IntPtr native__this, IntPtr native_imageType, int width, int height)
		{
			global::Net.Lanmeno.Snap.Entity.Page __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page.ImageType imageType = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (native_imageType, JniHandleOwnership.DoNotTransfer);
			// Width and height arrive as plain ints in the order Java passed them and are
			// forwarded in that same order.
			__this.SetImageSize (imageType, width, height);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='setImageSize' and count(parameter)=3 and parameter[1][@type='net.lanmeno.snap.entity.Page.ImageType'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setImageSize", "(Lnet/lanmeno/snap/entity/Page$ImageType;II)V", "GetSetImageSize_Lnet_lanmeno_snap_entity_Page_ImageType_IIHandler")]
		public virtual unsafe void SetImageSize (global::Net.Lanmeno.Snap.Entity.Page.ImageType imageType, int width, int height)
		{
			// Slot order must follow the signature (ImageType, int, int):
			// SetImageSize(Page.ImageType.Preview, 800, 600) puts 800 in slot 1 as width and 600
			// in slot 2 as height, and swapping the two slots would still satisfy JNI because both
			// are int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (imageType == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageType).Handle);
			__args [1] = new JniArgumentValue (width);
			__args [2] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setImageSize.(Lnet/lanmeno/snap/entity/Page$ImageType;II)V", this, __args);
			// Only imageType needs KeepAlive; width and height are copied by value into the
			// argument slots.
			GC.KeepAlive (imageType);
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Net.Lanmeno.Snap.Entity.Page __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The raw int is cast to ParcelableWriteFlags with no range check, so bits the enum
			// does not name pass through unchanged.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			// Casting back to int sends the flags exactly as given, so n_WriteToParcel and this
			// method round-trip any value.
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			// dest is kept alive until writeToParcel returns; the flags need nothing because they
			// are a value type.
			GC.KeepAlive (dest);
		}

		/// <summary>
		/// Being a C# const, the value is compiled into each caller rather than read from the Java
		/// FILTERED_FOLDER field at run time.
		/// </summary>
		[global::Android.Runtime.Register ("FILTERED_FOLDER")]
		public const string FilteredFolder = "filtered";
		
		/// <summary>
		/// Every JNI lookup in Page goes through this one table; its class path must match the Java
		/// name in the class's Register attribute, and each key it is given pairs a member name
		/// with its JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/Page", typeof (Page));

		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']"
		[global::Android.Runtime.Register ("net/lanmeno/snap/entity/Page$ImageType", DoNotGenerateAcw=true)]
		public sealed class ImageType : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/field[@name='OPTIMIZED']"
			[Register ("OPTIMIZED")]
			public static global::Net.Lanmeno.Snap.Entity.Page.ImageType Optimized {
				// Each constant getter reads the Java enum field on every access and takes over
				// the returned local reference through TransferLocalRef.
				get { return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (_members.StaticFields.GetObjectValue ("OPTIMIZED.Lnet/lanmeno/snap/entity/Page$ImageType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/field[@name='OPTIMIZED_PREVIEW']"
			[Register ("OPTIMIZED_PREVIEW")]
			public static global::Net.Lanmeno.Snap.Entity.Page.ImageType OptimizedPreview {
				get { return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (_members.StaticFields.GetObjectValue ("OPTIMIZED_PREVIEW.Lnet/lanmeno/snap/entity/Page$ImageType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/field[@name='ORIGINAL']"
			[Register ("ORIGINAL")]
			public static global::Net.Lanmeno.Snap.Entity.Page.ImageType Original {
				get { return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (_members.StaticFields.GetObjectValue ("ORIGINAL.Lnet/lanmeno/snap/entity/Page$ImageType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/field[@name='OVERLAY']"
			[Register ("OVERLAY")]
			public static global::Net.Lanmeno.Snap.Entity.Page.ImageType Overlay {
				get { return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (_members.StaticFields.GetObjectValue ("OVERLAY.Lnet/lanmeno/snap/entity/Page$ImageType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/field[@name='OVERLAY_TMP']"
			[Register ("OVERLAY_TMP")]
			public static global::Net.Lanmeno.Snap.Entity.Page.ImageType OverlayTmp {
				get { return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (_members.StaticFields.GetObjectValue ("OVERLAY_TMP.Lnet/lanmeno/snap/entity/Page$ImageType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/field[@name='PREVIEW']"
			[Register ("PREVIEW")]
			public static global::Net.Lanmeno.Snap.Entity.Page.ImageType Preview {
				get { return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (_members.StaticFields.GetObjectValue ("PREVIEW.Lnet/lanmeno/snap/entity/Page$ImageType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Internal constructor on a sealed class: instances only come from the runtime
			/// wrapping existing Java enum constants.
			/// </summary>
			internal ImageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public unsafe string FileName {
				// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/method[@name='getFileName' and count(parameter)=0]"
				[Register ("getFileName", "()Ljava/lang/String;", "")]
				get {
					// InvokeAbstractObjectMethod makes an ordinary virtual Java call, and
					// GetString converts the resulting string and releases its local reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getFileName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lnet/lanmeno/snap/entity/Page$ImageType;", "")]
			public static unsafe global::Net.Lanmeno.Snap.Entity.Page.ImageType ValueOf (string name)
			{
				// The name becomes a Java string owned here and deleted in the finally block after
				// the lookup.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's Enum.valueOf matches the exact constant name, so ValueOf("PREVIEW")
					// refers to the same Java constant as Preview, while ValueOf("Preview") makes
					// Java throw IllegalArgumentException.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/lanmeno/snap/entity/Page$ImageType;", __args);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page.ImageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Page.ImageType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lnet/lanmeno/snap/entity/Page$ImageType;", "")]
			public static unsafe global::Net.Lanmeno.Snap.Entity.Page.ImageType[] Values ()
			{
				// Java's values() returns a new array on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lnet/lanmeno/snap/entity/Page$ImageType;", null);
				// GetArray copies the Java array into a managed ImageType[] and releases the
				// array's local reference, so changing the returned array affects neither Java nor
				// later calls.
				return (global::Net.Lanmeno.Snap.Entity.Page.ImageType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Lanmeno.Snap.Entity.Page.ImageType));
			}

			/// <summary>
			/// This table is separate from Page's own _members and is keyed to the nested class
			/// name, so ImageType lookups resolve against Page$ImageType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/Page$ImageType", typeof (ImageType));
		}
	}
}
