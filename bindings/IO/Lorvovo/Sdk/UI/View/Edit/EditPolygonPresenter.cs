/*
 * Wraps a Java presenter for polygon editing, together with two of its nested Java types, in
 * managed peers. The presenter also implements the IEditPolygonView listener, so a single object
 * can receive the cancel, detect, reset, rotate, save and selection callbacks, and Resume passes
 * it a view. Every presenter action is a JNI call made through one shared peer-members table.
 * FinishEdit carries the Page that CroppingActivity.CloseEdit accepts as its result. Object
 * arguments are kept alive until each call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/EditPolygonPresenter", DoNotGenerateAcw=true)]
	public sealed class EditPolygonPresenter : global::IO.Lorvovo.Sdk.UI.Utils.CrossViewStatePresenter, global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListener
	{
		/// <summary>
		/// Shared JNI lookup for the presenter's Java class; each method below finds its method ID
		/// through it by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/EditPolygonPresenter", typeof (EditPolygonPresenter));

		/// <summary>
		/// Hides the base presenter's class reference, so this type reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table rather than the base one, so members are resolved against the
		/// presenter's own Java class.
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
		/// The runtime's entry point for wrapping a presenter that already exists in Java. This
		/// type has no public constructor, so managed code obtains presenters from Java rather than
		/// creating them.
		/// </summary>
		internal EditPolygonPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "")]
		public unsafe void Cancel ()
		{
			const string __id = "cancel.()V";
			// The abstract-style invocation dispatches virtually on the Java object, so an
			// override in the object's runtime class is the one that runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='cancelLicenseInvalid' and count(parameter)=0]"
		[Register ("cancelLicenseInvalid", "()V", "")]
		public unsafe void CancelLicenseInvalid ()
		{
			const string __id = "cancelLicenseInvalid.()V";
			// Same virtual dispatch as Cancel, for the license-invalid variant; no arguments are
			// marshalled.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='detect' and count(parameter)=0]"
		[Register ("detect", "()V", "")]
		public unsafe void Detect ()
		{
			const string __id = "detect.()V";
			// Asks the Java presenter to run its detect step; like the other parameterless
			// actions, it sends no arguments and gets nothing back.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public unsafe void Reset ()
		{
			const string __id = "reset.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='resume' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.edit.IEditPolygonView']]"
		[Register ("resume", "(Lio/lorvovo/sdk/ui/view/edit/IEditPolygonView;)V", "")]
		public unsafe void Resume (global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView view)
		{
			const string __id = "resume.(Lio/lorvovo/sdk/ui/view/edit/IEditPolygonView;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null view crosses as a null Java reference; otherwise only the wrapper's raw
			// handle is sent.
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// The view wrapper must outlive the call, because Java received only its handle.
			global::System.GC.KeepAlive (view);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='rotate' and count(parameter)=0]"
		[Register ("rotate", "()V", "")]
		public unsafe void Rotate ()
		{
			const string __id = "rotate.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='save' and count(parameter)=0]"
		[Register ("save", "()V", "")]
		public unsafe void Save ()
		{
			const string __id = "save.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter']/method[@name='selectedPolygonStateChanged' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("selectedPolygonStateChanged", "(Z)V", "")]
		public unsafe void SelectedPolygonStateChanged (bool isFullPolygonSelected)
		{
			const string __id = "selectedPolygonStateChanged.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			// The bool is passed by value, so unlike the methods that take objects, nothing needs
			// GC.KeepAlive afterwards.
			__args [0] = new JniArgumentValue (isFullPolygonSelected);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter.FinishEdit']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$FinishEdit", DoNotGenerateAcw=true)]
		public sealed class FinishEdit : global::Java.Lang.Object {
			/// <summary>
			/// FinishEdit has its own lookup table keyed by the nested Java class name, where the
			/// dollar sign marks the nesting; calls on it never resolve against the presenter's
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$FinishEdit", typeof (FinishEdit));

			internal static new IntPtr class_ref {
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

			internal FinishEdit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter.FinishEdit']/constructor[@name='EditPolygonPresenter.FinishEdit' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.persistence.Page']]"
			[Register (".ctor", "(Lio/lorvovo/sdk/persistence/Page;)V", "")]
			public unsafe FinishEdit (global::IO.Lorvovo.Sdk.Persistence.Page page) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java peer is already attached to this wrapper.
				if (Handle != IntPtr.Zero)
					return;

				var __args = stackalloc JniArgumentValue [1];
				// A null page is sent as a null reference; whether that is accepted is decided on
				// the Java side.
				__args [0] = new JniArgumentValue ((page == null) ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				// The constructor signature string appears in both creation steps and must match
				// the Java constructor that takes a Page.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sdk/persistence/Page;)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sdk/persistence/Page;)V", this, __args);
				// The page wrapper is held until construction finishes, because Java saw only its
				// handle.
				global::System.GC.KeepAlive (page);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter.FinishEdit']/method[@name='getPage' and count(parameter)=0]"
			public unsafe global::IO.Lorvovo.Sdk.Persistence.Page Page {
				// Each read of Page is a fresh JNI call to getPage, not a cached field.
				[Register ("getPage", "()Lio/lorvovo/sdk/persistence/Page;", "")]
				get {			
					const string __id = "getPage.()Lio/lorvovo/sdk/persistence/Page;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the Page wrapper,
					// which becomes responsible for freeing it.
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter.FinishEdit']/method[@name='component1' and count(parameter)=0]"
			[Register ("component1", "()Lio/lorvovo/sdk/persistence/Page;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Persistence.Page Component1 ()
			{
				// Returns a Page like the Page property does, but through the Java method named
				// component1.
				const string __id = "component1.()Lio/lorvovo/sdk/persistence/Page;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter.FinishEdit']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.persistence.Page']]"
			[Register ("copy", "(Lio/lorvovo/sdk/persistence/Page;)Lio/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$FinishEdit;", "")]
			public unsafe global::IO.Lorvovo.Sdk.UI.View.Edit.EditPolygonPresenter.FinishEdit Copy (global::IO.Lorvovo.Sdk.Persistence.Page page)
			{
				// Returns the FinishEdit that the Java copy method produces for the given page,
				// wrapped as a managed peer.
				const string __id = "copy.(Lio/lorvovo/sdk/persistence/Page;)Lio/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$FinishEdit;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((page == null) ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Edit.EditPolygonPresenter.FinishEdit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps page alive past the call; the result wrapper already owns its own
				// reference.
				global::System.GC.KeepAlive (page);
				return __r;
			}
			
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonPresenter.WhenMappings']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// WhenMappings binds only the peer plumbing and exposes no methods, so managed code
			/// can hold an instance but cannot call anything on it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$WhenMappings", typeof (WhenMappings));

			internal static new IntPtr class_ref {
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
			/// Instances only come from wrapping an existing Java object; there is no public
			/// constructor.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
