/*
 * Exposes a Java fragment class to managed code over JNI. A static peer table, keyed by the Java
 * class name, supplies the class handle and method lookups. The parameterless constructor creates
 * the Java object and binds it to this wrapper. FinishWithResult turns its arguments into JNI
 * values and calls the Java method nonvirtually. The nested Companion wraps a nested Java class
 * with the same table pattern and can only be built around an existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Barcode
{
	/// <summary>
	/// Barcode Camera Fragment.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='InternalBarcodeCameraFragment']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeCameraFragment", DoNotGenerateAcw=true)]
	public class InternalBarcodeCameraFragment : global::IO.Lorvovo.Sdk.UI.View.Barcode.BaseBarcodeCameraFragment {

		/// <summary>
		/// Returns the JNI class handle held by the peer table; `new` hides the base class's
		/// class_ref so this type reports its own Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited binding code resolves fields and methods through this property, so overriding
		/// it points those lookups at this Java class instead of the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it takes
		/// over the given reference or only borrows it.
		/// </summary>
		protected InternalBarcodeCameraFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base object machinery this binding's Java
		/// class and managed type, which it compares against the runtime type of an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='InternalBarcodeCameraFragment']/constructor[@name='InternalBarcodeCameraFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InternalBarcodeCameraFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this wrapper, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() lets a managed subclass have its Java counterpart created;
			// SetHandle takes over the local reference before FinishCreateInstance runs the "()V"
			// constructor on the bound object.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built once per type; class_ref, the thresholds and every method call above resolve
		/// through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeCameraFragment", typeof (InternalBarcodeCameraFragment));

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='InternalBarcodeCameraFragment']/method[@name='finishWithResult' and count(parameter)=3 and parameter[1][@type='io.lorvovo.sdk.barcode.entity.BarcodeScanningResult'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("finishWithResult", "(Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void FinishWithResult (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeScanningResult? barcodeScanningResult, string? barcodeImagePath, string? barcodePreviewFramePath)
		{
			// Each managed string becomes a JNI local reference that has to be released once the
			// call ends.
			var native_barcodeImagePath = global::Android.Runtime.JNIEnv.NewString (barcodeImagePath);
			var native_barcodePreviewFramePath = global::Android.Runtime.JNIEnv.NewString (barcodePreviewFramePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Arguments go in the order of the Java signature; a null result object is passed
				// as a zero handle.
				__args [0] = new JniArgumentValue ((barcodeScanningResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeScanningResult). Handle);
				__args [1] = new JniArgumentValue (native_barcodeImagePath);
				__args [2] = new JniArgumentValue (native_barcodePreviewFramePath);
				// A nonvirtual call runs this class's Java implementation even when the object's
				// class overrides the method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("finishWithResult.(Lio/lorvovo/sdk/barcode/entity/BarcodeScanningResult;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releasing in finally keeps local references from piling up when the Java call
				// throws; KeepAlive holds the result wrapper, and with it its handle, until the
				// call has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodeImagePath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodePreviewFramePath);
				GC.KeepAlive (barcodeScanningResult);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode']/class[@name='InternalBarcodeCameraFragment$BarcodeCameraNavigator$Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeCameraFragment$BarcodeCameraNavigator$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Internal, so only binding code can wrap an existing nested-class object, and there
			/// is no way to create a new one from managed code.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The lookup key uses the '$'-separated JNI name of the nested class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/InternalBarcodeCameraFragment$BarcodeCameraNavigator$Companion", typeof (InternalBarcodeCameraFragment.Companion));
		}
	}
}
