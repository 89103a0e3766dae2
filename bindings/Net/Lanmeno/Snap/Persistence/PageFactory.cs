/*
 * Exposes a Java page-building class and its nested result holder to managed code through JNI.
 * Each wrapper method packs its arguments into JNI argument values and calls the Java method by
 * name and signature through the type's static peer-members table. It then wraps the returned
 * local reference as a managed object. The virtual byte-array overloads also register static
 * callbacks, so Java calls on a managed subclass reach the managed override. Managed arrays are
 * copied into Java arrays before each call and copied back afterwards, in both directions.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Persistence
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/persistence/PageFactory", DoNotGenerateAcw=true)]
	public partial class PageFactory : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class; every field access, method call, constructor and class
		/// handle in this outer type resolves through it by name and JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/PageFactory", typeof (PageFactory));
		/// <summary>
		///     Container for the results of page creation.
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory.Result']"
		[global::Android.Runtime.Register ("net/lanmeno/snap/persistence/PageFactory$Result", DoNotGenerateAcw=true)]
		public partial class Result : global::Java.Lang.Object {
			/// <summary>
			/// Separate lookup table for the nested Java class, whose name uses the `$` inner-class
			/// separator; the outer table cannot resolve these members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/PageFactory$Result", typeof (Result));
			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory.Result']/field[@name='page']"
			[Register ("page")]
			public global::Net.Lanmeno.Snap.Entity.Page Page {
				get {
					// Field ids are "name.signature"; the signature must match the Java field's
					// declared type exactly, or the lookup fails at run time.
					const string __id = "page.Lnet/lanmeno/snap/entity/Page;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// TransferLocalRef hands the local reference from the field read to the
					// wrapper, which releases it, so repeated reads do not accumulate local
					// references.
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "page.Lnet/lanmeno/snap/entity/Page;";
					// The setter needs its own local reference to pass the value; the Java field
					// keeps a separate reference once SetValue stores it.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						// Deleting in finally frees the local reference even when SetValue throws,
						// keeping the JNI local reference table from filling during repeated sets.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory.Result']/field[@name='preview']"
			[Register ("preview")]
			public global::Android.Graphics.Bitmap Preview {
				get {
					// Same read pattern as Page, with the field's type in the signature.
					const string __id = "preview.Landroid/graphics/Bitmap;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "preview.Landroid/graphics/Bitmap;";
					// Same create, set and release pattern as the Page setter.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Raw handle of the nested Java class, taken from the peer-members table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets the shared runtime base class use this type's lookup table instead of the outer
			/// class's table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Java class handle that this binding maps.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of ThresholdClass; the two must name the same bound type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an already existing Java object; GetObject&lt;Result&gt; in the factory
			/// methods reaches this constructor, and transfer says whether the wrapper takes over
			/// the given reference.
			/// </summary>
			protected Result (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory.Result']/constructor[@name='PageFactory.Result' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.entity.Page'] and parameter[2][@type='android.graphics.Bitmap']]"
			[Register (".ctor", "(Lnet/lanmeno/snap/entity/Page;Landroid/graphics/Bitmap;)V", "")]
			public unsafe Result (global::Net.Lanmeno.Snap.Entity.Page page, global::Android.Graphics.Bitmap preview) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// When the base constructor has already tied this instance to a Java object,
				// creating a second Java object would orphan one of them, so the constructor stops
				// here.
				if (Handle != IntPtr.Zero)
					return;

				// Two slots, one per constructor parameter; a null managed argument becomes
				// IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((page == null) ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				__args [1] = new JniArgumentValue ((preview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preview).Handle);
				// Allocation and construction are split. The handle is set between them, so the
				// managed peer is registered before the Java constructor runs and before that
				// constructor could call back into managed code.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/entity/Page;Landroid/graphics/Bitmap;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor whose signature is (Page, Bitmap), using the same
				// argument array.
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/entity/Page;Landroid/graphics/Bitmap;)V", this, __args);
				// Raw handles were read from these wrappers; keeping the wrappers alive until here
				// stops finalization from releasing those handles while the Java constructor may
				// still use them.
				GC.KeepAlive (page);
				GC.KeepAlive (preview);
			}
		}


		/// <summary>
		/// Raw handle of the outer Java class, taken from its peer-members table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this type's lookup table to the runtime base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle of the bound type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java factory it received instead of creating one.
		/// </summary>
		protected PageFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/constructor[@name='PageFactory' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.util.bitmap.BitmapLruCache'] and parameter[2][@type='net.lanmeno.snap.persistence.PageStoreStrategy']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/util/bitmap/BitmapLruCache;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", "")]
		public unsafe PageFactory (global::Net.Lanmeno.Snap.Util.Bitmap.BitmapLruCache bitmapLruCache, global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy pageStoreStrategy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one is already attached, as in the Result
			// constructor.
			if (Handle != IntPtr.Zero)
				return;

			// Null cache or strategy arguments reach the Java constructor as null; this wrapper
			// does not reject them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((bitmapLruCache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapLruCache).Handle);
			__args [1] = new JniArgumentValue ((pageStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageStoreStrategy).Handle);
			// Same split allocate-then-construct sequence as Result: the handle is stored before
			// FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/util/bitmap/BitmapLruCache;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/util/bitmap/BitmapLruCache;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", this, __args);
			// Keeps both argument wrappers alive until the Java constructor has returned.
			GC.KeepAlive (bitmapLruCache);
			GC.KeepAlive (pageStoreStrategy);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPage' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("buildPage", "(Landroid/graphics/Bitmap;)Lnet/lanmeno/snap/entity/Page;", "")]
		public unsafe global::Net.Lanmeno.Snap.Entity.Page BuildPage (global::Android.Graphics.Bitmap image)
		{
			// The id joins the Java method name with its full signature; overloads that share the
			// name "buildPage" are told apart only by this signature.
			const string __id = "buildPage.(Landroid/graphics/Bitmap;)Lnet/lanmeno/snap/entity/Page;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				// Non-virtual call: the Java implementation in this exact class runs even for
				// subclasses, and since the managed method is not virtual, no managed override
				// exists for it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// In finally so the bitmap wrapper stays alive through the call even if the call
				// throws.
				GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPage' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("buildPage", "(Landroid/graphics/Bitmap;II)Lnet/lanmeno/snap/persistence/PageFactory$Result;", "")]
		public unsafe global::Net.Lanmeno.Snap.Persistence.PageFactory.Result BuildPage (global::Android.Graphics.Bitmap image, int screenWidth, int screenHeight)
		{
			// Returns the nested result type rather than a page, so the signature ends in the
			// `$Result` class.
			const string __id = "buildPage.(Landroid/graphics/Bitmap;II)Lnet/lanmeno/snap/persistence/PageFactory$Result;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				// The two ints are passed by value with no range check here; any int, including
				// zero or negative, reaches Java unchanged.
				__args [1] = new JniArgumentValue (screenWidth);
				__args [2] = new JniArgumentValue (screenHeight);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Cached callback for the single-array buildPage override; it is built on first request
		/// and then reused, so each registration gets the same delegate.
		/// </summary>
		static Delegate cb_buildPage_arrayB;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of BuildPage(byte[]); it supplies the native
		/// entry point that Java uses when a managed subclass overrides that method.
		/// </summary>
		static Delegate GetBuildPage_arrayBHandler ()
		{
			if (cb_buildPage_arrayB == null)
				cb_buildPage_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BuildPage_arrayB);
			return cb_buildPage_arrayB;
		}

		/// <summary>
		/// Entry point for Java calls on a managed subclass. It finds the managed peer without
		/// taking ownership of the caller's references and copies the Java array into a new managed
		/// array. It then calls the managed virtual method and returns a new local reference to the
		/// result.
		/// </summary>
		static IntPtr n_BuildPage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
		{
			global::Net.Lanmeno.Snap.Persistence.PageFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the data; the managed method works on this copy, not on the Java
			// array.
			byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BuildPage (image));
			// Writes the managed copy back, so the Java caller sees changes made by the override.
			// For example, if Java passes {1,2,3} and the override sets image[0] = 9, Java then
			// holds {9,2,3}.
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached callback for the deprecated array-plus-dimensions override.
		/// </summary>
		static Delegate cb_buildPage_arrayBII;
		#pragma warning disable 0169
		[Obsolete]
		static Delegate GetBuildPage_arrayBIIHandler ()
		{
			if (cb_buildPage_arrayBII == null)
				cb_buildPage_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_BuildPage_arrayBII);
			return cb_buildPage_arrayBII;
		}

		[Obsolete]
		static IntPtr n_BuildPage_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int screenWidth, int screenHeight)
		{
			// Peer lookup uses DoNotTransfer because the reference belongs to the Java caller.
			global::Net.Lanmeno.Snap.Persistence.PageFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Converting the managed result to a local reference hands Java an object it can use
			// after this callback returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BuildPage (image, screenWidth, screenHeight));
			// Copy-back happens only when Java passed a non-null array; a null array gives a null
			// managed image and nothing is written back.
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("buildPage", "([B)Lnet/lanmeno/snap/entity/Page;", "GetBuildPage_arrayBHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Entity.Page BuildPage (byte[] image)
		{
			const string __id = "buildPage.([B)Lnet/lanmeno/snap/entity/Page;";
			// NewArray copies the managed bytes into a fresh Java array, so Java never works on
			// managed memory directly.
			IntPtr native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_image);
				// Virtual dispatch on the Java side lets a Java subclass override of buildPage([B)
				// run; that override may be a managed override reached through the connector
				// above.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and release are guarded on the managed array; when image is null,
				// nothing is copied or deleted.
				if (image != null) {
					// Copies Java-side changes back into the caller's array, mirroring the copy in
					// the native callback. The array therefore comes back as Java left it, not as
					// it was passed.
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				// Keeps the managed array alive until the copy-back has finished.
				GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPage' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("buildPage", "([BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;", "GetBuildPage_arrayBIIHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Persistence.PageFactory.Result BuildPage (byte[] image, int screenWidth, int screenHeight)
		{
			// Deprecated overload; same array marshaling as BuildPage(byte[]) with two ints added
			// after the array.
			const string __id = "buildPage.([BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;";
			IntPtr native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (screenWidth);
				__args [2] = new JniArgumentValue (screenHeight);
				// Virtual call, routed to GetBuildPage_arrayBIIHandler's callback when a managed
				// subclass overrides it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same guarded copy-back and release as the single-array overload.
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPage' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("buildPage", "(Ljava/io/File;)Lnet/lanmeno/snap/entity/Page;", "")]
		public unsafe global::Net.Lanmeno.Snap.Entity.Page BuildPage (global::Java.IO.File image)
		{
			// File overload: a non-virtual call with no connector, so subclasses cannot change
			// what it does.
			const string __id = "buildPage.(Ljava/io/File;)Lnet/lanmeno/snap/entity/Page;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the wrapper's handle is passed; the file itself is not read on the managed
				// side.
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Cached callback for the deprecated overload that takes an id, array and dimensions.
		/// </summary>
		static Delegate cb_buildPage_Ljava_lang_String_arrayBII;
		#pragma warning disable 0169
		[Obsolete]
		static Delegate GetBuildPage_Ljava_lang_String_arrayBIIHandler ()
		{
			if (cb_buildPage_Ljava_lang_String_arrayBII == null)
				cb_buildPage_Ljava_lang_String_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_BuildPage_Ljava_lang_String_arrayBII);
			return cb_buildPage_Ljava_lang_String_arrayBII;
		}

		[Obsolete]
		static IntPtr n_BuildPage_Ljava_lang_String_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_pageId, IntPtr native_image, int screenWidth, int screenHeight)
		{
			global::Net.Lanmeno.Snap.Persistence.PageFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a managed string without taking the caller's reference;
			// a Java null gives a null managed id.
			string pageId = JNIEnv.GetString (native_pageId, JniHandleOwnership.DoNotTransfer);
			byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Only the array is copied back afterwards; the string is one-way.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BuildPage (pageId, image, screenWidth, screenHeight));
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPage' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("buildPage", "(Ljava/lang/String;[BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;", "GetBuildPage_Ljava_lang_String_arrayBIIHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Persistence.PageFactory.Result BuildPage (string pageId, byte[] image, int screenWidth, int screenHeight)
		{
			const string __id = "buildPage.(Ljava/lang/String;[BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;";
			// Each call creates a new Java string and releases it in finally, so the id is never
			// cached between calls.
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			// Array copy made after the string; both exist only for the duration of this call.
			IntPtr native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_pageId);
				__args [1] = new JniArgumentValue (native_image);
				__args [2] = new JniArgumentValue (screenWidth);
				__args [3] = new JniArgumentValue (screenHeight);
				// Virtual call so a managed override registered through the string-array connector
				// can take over.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string reference is always released, whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_pageId);
				if (image != null) {
					// Array changes flow back to the caller as in the other byte-array overloads.
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.File']]"
		[Register ("buildPage", "(Ljava/lang/String;Ljava/io/File;)Lnet/lanmeno/snap/entity/Page;", "")]
		public unsafe global::Net.Lanmeno.Snap.Entity.Page BuildPage (string pageId, global::Java.IO.File image)
		{
			// Id-plus-file overload; non-virtual and without a connector, like the plain File
			// overload.
			const string __id = "buildPage.(Ljava/lang/String;Ljava/io/File;)Lnet/lanmeno/snap/entity/Page;";
			// Created before the try block, so the finally can delete it on every path after
			// creation.
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pageId);
				__args [1] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary Java string whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_pageId);
				GC.KeepAlive (image);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPageWithPreview' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("buildPageWithPreview", "(Landroid/graphics/Bitmap;II)Lnet/lanmeno/snap/persistence/PageFactory$Result;", "")]
		public unsafe global::Net.Lanmeno.Snap.Persistence.PageFactory.Result BuildPageWithPreview (global::Android.Graphics.Bitmap image, int screenWidth, int screenHeight)
		{
			// Bitmap preview variant: non-virtual, so the Java implementation always runs and no
			// managed override can replace it.
			const string __id = "buildPageWithPreview.(Landroid/graphics/Bitmap;II)Lnet/lanmeno/snap/persistence/PageFactory$Result;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new JniArgumentValue (screenWidth);
				__args [2] = new JniArgumentValue (screenHeight);
				// The result object returned here carries both the page and the preview in its
				// fields.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Cached callback for the array-plus-dimensions preview override.
		/// </summary>
		static Delegate cb_buildPageWithPreview_arrayBII;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named by BuildPageWithPreview(byte[], int, int); unlike the deprecated
		/// buildPage variants, it carries no Obsolete mark.
		/// </summary>
		static Delegate GetBuildPageWithPreview_arrayBIIHandler ()
		{
			if (cb_buildPageWithPreview_arrayBII == null)
				cb_buildPageWithPreview_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_BuildPageWithPreview_arrayBII);
			return cb_buildPageWithPreview_arrayBII;
		}

		/// <summary>
		/// Same steps as the other array callbacks: find the peer, copy the array in, call the
		/// managed virtual method, copy the array back, return a local reference.
		/// </summary>
		static IntPtr n_BuildPageWithPreview_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_image, int screenWidth, int screenHeight)
		{
			global::Net.Lanmeno.Snap.Persistence.PageFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BuildPageWithPreview (image, screenWidth, screenHeight));
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPageWithPreview' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("buildPageWithPreview", "([BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;", "GetBuildPageWithPreview_arrayBIIHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Persistence.PageFactory.Result BuildPageWithPreview (byte[] image, int screenWidth, int screenHeight)
		{
			// Array marshaling matches the other virtual overloads; only the Java method name and
			// return type differ.
			const string __id = "buildPageWithPreview.([BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;";
			IntPtr native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_image);
				__args [1] = new JniArgumentValue (screenWidth);
				__args [2] = new JniArgumentValue (screenHeight);
				// Virtual dispatch so a managed subclass override reached through the connector
				// runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When the caller passed null, no Java array was copied back or deleted.
				if (image != null) {
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Cached callback for the preview override that takes an id, array and dimensions.
		/// </summary>
		static Delegate cb_buildPageWithPreview_Ljava_lang_String_arrayBII;
		#pragma warning disable 0169
		/// <summary>
		/// Connector for BuildPageWithPreview(string, byte[], int, int), which the Register
		/// attribute names.
		/// </summary>
		static Delegate GetBuildPageWithPreview_Ljava_lang_String_arrayBIIHandler ()
		{
			if (cb_buildPageWithPreview_Ljava_lang_String_arrayBII == null)
				cb_buildPageWithPreview_Ljava_lang_String_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_BuildPageWithPreview_Ljava_lang_String_arrayBII);
			return cb_buildPageWithPreview_Ljava_lang_String_arrayBII;
		}

		/// <summary>
		/// The parameter order matches the Java signature: id, array, width, height.
		/// </summary>
		static IntPtr n_BuildPageWithPreview_Ljava_lang_String_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_pageId, IntPtr native_image, int screenWidth, int screenHeight)
		{
			global::Net.Lanmeno.Snap.Persistence.PageFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// String conversion is one-way; the managed method's changes to the id are not sent
			// back.
			string pageId = JNIEnv.GetString (native_pageId, JniHandleOwnership.DoNotTransfer);
			byte[] image = (byte[]) JNIEnv.GetArray (native_image, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// A null managed result becomes a null handle for the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BuildPageWithPreview (pageId, image, screenWidth, screenHeight));
			if (image != null)
				JNIEnv.CopyArray (image, native_image);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence']/class[@name='PageFactory']/method[@name='buildPageWithPreview' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("buildPageWithPreview", "(Ljava/lang/String;[BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;", "GetBuildPageWithPreview_Ljava_lang_String_arrayBIIHandler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Persistence.PageFactory.Result BuildPageWithPreview (string pageId, byte[] image, int screenWidth, int screenHeight)
		{
			// Four-parameter preview overload; the string and array are each created as temporary
			// Java objects.
			const string __id = "buildPageWithPreview.(Ljava/lang/String;[BII)Lnet/lanmeno/snap/persistence/PageFactory$Result;";
			IntPtr native_pageId = JNIEnv.NewString (pageId);
			IntPtr native_image = JNIEnv.NewArray (image);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_pageId);
				__args [1] = new JniArgumentValue (native_image);
				__args [2] = new JniArgumentValue (screenWidth);
				__args [3] = new JniArgumentValue (screenHeight);
				// Virtual dispatch, so the managed override registered above can handle calls on
				// subclass instances.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.PageFactory.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string is released first; the array copy-back and release that follow do not
				// depend on it.
				JNIEnv.DeleteLocalRef (native_pageId);
				if (image != null) {
					// Copies the Java array's final contents back into the caller's byte array
					// before the local reference is freed.
					JNIEnv.CopyArray (native_image, image);
					JNIEnv.DeleteLocalRef (native_image);
				}
				GC.KeepAlive (image);
			}
		}
	}
}
