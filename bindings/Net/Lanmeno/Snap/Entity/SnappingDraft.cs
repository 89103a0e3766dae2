/*
 * Wraps a Java draft-of-pages class so managed code can call it, and so Java can call back into
 * managed overrides. Every managed member forwards through the shared _members table to the Java
 * method with the matching JNI signature, turning page handles, strings and arrays into JNI values
 * and turning results back into managed objects. Each Java-callable method also has a cached
 * static delegate, a getter that builds that delegate on first request, and an n_ method. The n_
 * method finds the managed peer for the incoming handle and calls the virtual member, so a
 * subclass override runs when Java calls the method. Parcelable support comes from the CREATOR
 * field, the Parcel constructor, DescribeContents and WriteToParcel.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Entity
{
	/// <summary>
	/// Ties this managed type to the named Java class; DoNotGenerateAcw means no Java wrapper class
	/// is built for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/entity/SnappingDraft", DoNotGenerateAcw=true)]
	public class SnappingDraft : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Hides the base class_ref so code in this type resolves to this Java class's handle,
		/// looked up through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's lookup table, so inherited JNI calls
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base object which Java class and managed type
		/// this wrapper stands for when the runtime dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table for the whole type, keyed by the Java class name; the "name.signature" ids
		/// below are looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/SnappingDraft", typeof (SnappingDraft));

		/// <summary>
		/// Static accessor for the Java CREATOR field, which Parcelable requires for rebuilding
		/// instances from a Parcel.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// The field is read afresh on each access; TransferLocalRef gives the returned
				// local reference to the wrapper, so the caller must not delete it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference.
		/// </summary>
		protected SnappingDraft (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/constructor[@name='SnappingDraft' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe SnappingDraft (global::Android.OS.Parcel @in)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so no second Java
			// object may be created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/os/Parcel;)V";
			// The argument buffer lives on the stack, so it must only be used within this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Parcel is sent as IntPtr.Zero, which Java sees as null.
			__args [0] = new JniArgumentValue (@in == null ? IntPtr.Zero : ((global::Java.Lang.Object)@in).Handle);
			// GetType() is passed so a managed subclass gets an object of its own Java class
			// rather than the base class; SetHandle must come before FinishCreateInstance because
			// finishing uses this instance's handle.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// The Parcel's raw handle was passed by value, so its wrapper must stay reachable
			// until the Java constructor returns, or the collector could release the handle
			// mid-call.
			GC.KeepAlive (@in);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/constructor[@name='SnappingDraft' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Page[]']]"
		[Register (".ctor", "([Lnet/lanmeno/snap/entity/Page;)V", "")]
		public unsafe SnappingDraft (params global::Net.Lanmeno.Snap.Entity.Page[] pages)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java array holding each page's handle; with params, calling the constructor
			// with no pages passes an empty array.
			IntPtr native_pages = global::Android.Runtime.JNIEnv.NewArray<global::Net.Lanmeno.Snap.Entity.Page> (pages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pages);
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lnet/lanmeno/snap/entity/Page;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lnet/lanmeno/snap/entity/Page;)V", this, __args);
			} finally {
				// Copy-back and release run only for a non-null array, and they run in finally so
				// the local array reference is freed even when construction throws.
				if (pages != null) {
					// Writes the Java array's elements back into the managed array, so any element
					// the Java constructor changed is seen by the caller.
					global::Android.Runtime.JNIEnv.CopyArray (native_pages, pages);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pages);
					GC.KeepAlive (pages);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the isCombined callback; it stays null until the runtime first asks
		/// for the handler named in the Register attribute.
		/// </summary>
		static Delegate cb_isCombined;
#pragma warning disable 0169
		static Delegate GetIsCombinedHandler ()
		{
			// The delegate is built once and reused for later requests.
			if (cb_isCombined == null)
				cb_isCombined = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCombined);
			return cb_isCombined;
		}

		/// <summary>
		/// Entry point when Java calls isCombined; DoNotTransfer leaves the incoming reference with
		/// the JNI caller.
		/// </summary>
		static bool n_IsCombined (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override decides the answer.
			return __this.Combined;
		}
#pragma warning restore 0169

		static Delegate cb_setCombined_Z;
#pragma warning disable 0169
		static Delegate GetSetCombined_ZHandler ()
		{
			if (cb_setCombined_Z == null)
				cb_setCombined_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCombined_Z);
			return cb_setCombined_Z;
		}

		/// <summary>
		/// Entry point for setCombined from Java; the JNI boolean arrives already converted to
		/// bool.
		/// </summary>
		static void n_SetCombined_Z (IntPtr jnienv, IntPtr native__this, bool isCombined)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Combined = isCombined;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter calls isCombined()Z and the setter calls setCombined(Z)V, each through the
		/// virtual dispatch of _members.
		/// </summary>
		public virtual unsafe bool Combined {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='isCombined' and count(parameter)=0]"
			[Register ("isCombined", "()Z", "GetIsCombinedHandler")]
			get {
				// The id joins the Java name and JNI signature with a dot; this key selects the
				// method in _members.
				const string __id = "isCombined.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setCombined", "(Z)V", "GetSetCombined_ZHandler")]
			set {
				const string __id = "setCombined.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is packed as a JNI boolean in a one-slot stack buffer.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getDocumentName;
#pragma warning disable 0169
		static Delegate GetGetDocumentNameHandler ()
		{
			if (cb_getDocumentName == null)
				cb_getDocumentName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocumentName);
			return cb_getDocumentName;
		}

		static IntPtr n_GetDocumentName (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new local Java string that is handed back to Java as the return
			// value.
			return JNIEnv.NewString (__this.DocumentName);
		}
#pragma warning restore 0169

		static Delegate cb_setDocumentName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDocumentName_Ljava_lang_String_Handler ()
		{
			if (cb_setDocumentName_Ljava_lang_String_ == null)
				cb_setDocumentName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDocumentName_Ljava_lang_String_);
			return cb_setDocumentName_Ljava_lang_String_;
		}

		static void n_SetDocumentName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_documentName)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the string reference belongs to the Java caller and must not
			// be freed here.
			string documentName = JNIEnv.GetString (native_documentName, JniHandleOwnership.DoNotTransfer);
			__this.DocumentName = documentName;
		}
#pragma warning restore 0169

		public virtual unsafe string DocumentName {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='getDocumentName' and count(parameter)=0]"
			[Register ("getDocumentName", "()Ljava/lang/String;", "GetGetDocumentNameHandler")]
			get {
				const string __id = "getDocumentName.()Ljava/lang/String;";
				try {
					// TransferLocalRef lets the conversion release the returned local reference
					// once the managed string is built.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDocumentName", "(Ljava/lang/String;)V", "GetSetDocumentName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDocumentName.(Ljava/lang/String;)V";
				// A fresh local Java string is made for each set and is deleted in finally, even
				// when the Java call throws, so local references do not pile up.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_isEmpty;
#pragma warning disable 0169
		static Delegate GetIsEmptyHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
			return cb_isEmpty;
		}

		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// IsEmpty is read-only; only the getter has a Java callback.
			return __this.IsEmpty;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='isEmpty' and count(parameter)=0]"
			[Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
			get {
				const string __id = "isEmpty.()Z";
				try {
					// The result comes straight from Java isEmpty()Z; nothing is cached on the
					// managed side.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getPages;
#pragma warning disable 0169
		static Delegate GetGetPagesHandler ()
		{
			if (cb_getPages == null)
				cb_getPages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPages);
			return cb_getPages;
		}

		static IntPtr n_GetPages (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list returned by Pages into a local Java List reference that Java
			// can receive.
			return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.ToLocalJniHandle (__this.Pages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only; each get makes a new JNI call.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> Pages {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='getPages' and count(parameter)=0]"
			[Register ("getPages", "()Ljava/util/List;", "GetGetPagesHandler")]
			get {
				const string __id = "getPages.()Ljava/util/List;";
				try {
					// Wraps the returned java.util.List in a JavaList of Page; TransferLocalRef
					// hands the local reference to that wrapper.
					return global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Entity.Page>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_addPage_ILnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		/// <summary>
		/// Two addPage overloads exist, told apart by JNI signature; each keeps its own delegate
		/// cache and getter.
		/// </summary>
		static Delegate GetAddPage_ILnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_addPage_ILnet_lanmeno_snap_entity_Page_ == null)
				cb_addPage_ILnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_AddPage_ILnet_lanmeno_snap_entity_Page_);
			return cb_addPage_ILnet_lanmeno_snap_entity_Page_;
		}

		static void n_AddPage_ILnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, int position, IntPtr native_page)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The page reference also belongs to the Java caller, so it is wrapped with
			// DoNotTransfer.
			global::Net.Lanmeno.Snap.Entity.Page page = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (native_page, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual two-argument AddPage, so an override runs for Java callers too.
			__this.AddPage (position, page);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='addPage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='net.lanmeno.snap.entity.Page']]"
		[Register ("addPage", "(ILnet/lanmeno/snap/entity/Page;)V", "GetAddPage_ILnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe void AddPage (int position, global::Net.Lanmeno.Snap.Entity.Page page)
		{
			const string __id = "addPage.(ILnet/lanmeno/snap/entity/Page;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 is the int position and slot 1 the page, matching the (ILnet/.../Page;)V
				// signature order.
				__args [0] = new JniArgumentValue (position);
				// A null page is sent as Java null; any checks on it happen on the Java side.
				__args [1] = new JniArgumentValue (page == null ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the page wrapper alive until the Java call has used its raw handle; it
				// runs in finally so this holds even when Java throws.
				GC.KeepAlive (page);
			}
		}

		static Delegate cb_addPage_Lnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		static Delegate GetAddPage_Lnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_addPage_Lnet_lanmeno_snap_entity_Page_ == null)
				cb_addPage_Lnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPage_Lnet_lanmeno_snap_entity_Page_);
			return cb_addPage_Lnet_lanmeno_snap_entity_Page_;
		}

		static void n_AddPage_Lnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_page)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page page = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (native_page, JniHandleOwnership.DoNotTransfer);
			__this.AddPage (page);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='addPage' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Page']]"
		[Register ("addPage", "(Lnet/lanmeno/snap/entity/Page;)V", "GetAddPage_Lnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe void AddPage (global::Net.Lanmeno.Snap.Entity.Page page)
		{
			const string __id = "addPage.(Lnet/lanmeno/snap/entity/Page;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-Java-null rule as the two-argument overload.
				__args [0] = new JniArgumentValue (page == null ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (page);
			}
		}

		static Delegate cb_deletePage_I;
#pragma warning disable 0169
		static Delegate GetDeletePage_IHandler ()
		{
			if (cb_deletePage_I == null)
				cb_deletePage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_DeletePage_I);
			return cb_deletePage_I;
		}

		/// <summary>
		/// Entry point for deletePage(int); this overload takes a position and the next one takes a
		/// Page.
		/// </summary>
		static void n_DeletePage_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeletePage (position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='deletePage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deletePage", "(I)V", "GetDeletePage_IHandler")]
		public virtual unsafe void DeletePage (int position)
		{
			const string __id = "deletePage.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The position is passed through unchanged; how out-of-range values are handled is
				// up to the Java side.
				__args [0] = new JniArgumentValue (position);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_deletePage_Lnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		static Delegate GetDeletePage_Lnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_deletePage_Lnet_lanmeno_snap_entity_Page_ == null)
				cb_deletePage_Lnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeletePage_Lnet_lanmeno_snap_entity_Page_);
			return cb_deletePage_Lnet_lanmeno_snap_entity_Page_;
		}

		static void n_DeletePage_Lnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_page)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java page so the virtual DeletePage(Page) overload can be called with a
			// managed object.
			global::Net.Lanmeno.Snap.Entity.Page page = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (native_page, JniHandleOwnership.DoNotTransfer);
			__this.DeletePage (page);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='deletePage' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Page']]"
		[Register ("deletePage", "(Lnet/lanmeno/snap/entity/Page;)V", "GetDeletePage_Lnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe void DeletePage (global::Net.Lanmeno.Snap.Entity.Page page)
		{
			const string __id = "deletePage.(Lnet/lanmeno/snap/entity/Page;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes Java null, and KeepAlive in finally protects the page handle for
				// the length of the call.
				__args [0] = new JniArgumentValue (page == null ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (page);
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
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Part of the Parcelable contract; the managed virtual is called so an override can
			// supply the value.
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_getPage_I;
#pragma warning disable 0169
		static Delegate GetGetPage_IHandler ()
		{
			if (cb_getPage_I == null)
				cb_getPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPage_I);
			return cb_getPage_I;
		}

		static IntPtr n_GetPage_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed page result into a local JNI reference to return to Java.
			return JNIEnv.ToLocalJniHandle (__this.GetPage (position));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='getPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPage", "(I)Lnet/lanmeno/snap/entity/Page;", "GetGetPage_IHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Page GetPage (int position)
		{
			const string __id = "getPage.(I)Lnet/lanmeno/snap/entity/Page;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The position is passed unchanged to Java getPage(I).
				__args [0] = new JniArgumentValue (position);
				// GetObject wraps the returned page; with TransferLocalRef the wrapper owns the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getPosition_Lnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		static Delegate GetGetPosition_Lnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_getPosition_Lnet_lanmeno_snap_entity_Page_ == null)
				cb_getPosition_Lnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetPosition_Lnet_lanmeno_snap_entity_Page_);
			return cb_getPosition_Lnet_lanmeno_snap_entity_Page_;
		}

		static int n_GetPosition_Lnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_page)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page page = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (native_page, JniHandleOwnership.DoNotTransfer);
			// The int from the virtual GetPosition is returned to Java as is.
			return __this.GetPosition (page);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='getPosition' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Page']]"
		[Register ("getPosition", "(Lnet/lanmeno/snap/entity/Page;)I", "GetGetPosition_Lnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe int GetPosition (global::Net.Lanmeno.Snap.Entity.Page page)
		{
			const string __id = "getPosition.(Lnet/lanmeno/snap/entity/Page;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (page == null ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				// The int from Java is held in a local so the finally block can keep the page
				// alive before returning it.
				var __rsval = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rsval;
			} finally {
				GC.KeepAlive (page);
			}
		}

		static Delegate cb_replacePage_ILnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		static Delegate GetReplacePage_ILnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_replacePage_ILnet_lanmeno_snap_entity_Page_ == null)
				cb_replacePage_ILnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_ReplacePage_ILnet_lanmeno_snap_entity_Page_);
			return cb_replacePage_ILnet_lanmeno_snap_entity_Page_;
		}

		static void n_ReplacePage_ILnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, int position, IntPtr native_page)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page page = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (native_page, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual ReplacePage, so managed overrides see replacements made from Java.
			__this.ReplacePage (position, page);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='replacePage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='net.lanmeno.snap.entity.Page']]"
		[Register ("replacePage", "(ILnet/lanmeno/snap/entity/Page;)V", "GetReplacePage_ILnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe void ReplacePage (int position, global::Net.Lanmeno.Snap.Entity.Page page)
		{
			const string __id = "replacePage.(ILnet/lanmeno/snap/entity/Page;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Position and page are packed in the same order as addPage's two-argument form.
				__args [0] = new JniArgumentValue (position);
				__args [1] = new JniArgumentValue (page == null ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (page);
			}
		}

		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
			return cb_size;
		}

		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value from the virtual Size method is returned to Java as is.
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			const string __id = "size.()I";
			try {
				// Returns Java size()I; nothing is cached on the managed side.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Entry point for writeToParcel; dest is wrapped without taking over the caller's
		/// reference.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Net.Lanmeno.Snap.Entity.SnappingDraft __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.SnappingDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The raw int becomes the flags enum by a plain cast, so bits with no named member
			// keep their value.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// Calls the virtual WriteToParcel so a managed override can write extra data.
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='SnappingDraft']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null dest is sent as Java null.
				__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until the Java write has finished with its handle.
				GC.KeepAlive (dest);
			}
		}
	}
}
