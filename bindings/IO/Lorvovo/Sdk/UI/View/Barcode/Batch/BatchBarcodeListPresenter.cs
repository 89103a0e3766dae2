/*
 * Managed C# wrappers over a Java presenter for a batch barcode list, plus two nested wrappers for
 * Java event objects. Each presenter method forwards to Java through JNI, finding the target by a
 * "name.signature" string in the shared static _members table. Object arguments are passed as JNI
 * handles, with null sent as a null Java reference. The presenter has no public constructor, so
 * instances only wrap Java objects that already exist. BarcodesScanFinished carries a list of
 * BarcodeItem and can also be built from C#; NewBarcodeProcessed carries no data.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;
using Android.Views;
using IO.Lorvovo.Sdk.Barcode.Entity;
using Java.Lang;
using Android.OS;
namespace IO.Lorvovo.Sdk.UI.View.Barcode.Batch
{
	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is generated, so this type only wraps the
	/// existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter", DoNotGenerateAcw=true)]
	public sealed class BatchBarcodeListPresenter : global::IO.Lorvovo.Sdk.UI.Utils.CrossViewStatePresenter, global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListener {
		/// <summary>
		/// Hides the base class_ref with the JNI class handle that _members resolved for this Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base Java.Lang.Object this binding's own Java
		/// class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table per class caches the JNI class and method lookups, and every member of the
		/// presenter goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter", typeof (BatchBarcodeListPresenter));
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// that reference or leaves it with the caller.
		/// </summary>
		internal BatchBarcodeListPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("clearClick", "()V", "")]
		public unsafe void ClearClick ()
		{
			const string __id = "clearClick.()V";
			// The call is dispatched virtually on the Java object; null is passed because
			// clearClick takes no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("deleteScannedBarcode", "(Lio/lorvovo/sdk/barcode/entity/BarcodeItem;)V", "")]
		public unsafe void DeleteScannedBarcode (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem barcodeItem)
		{
			const string __id = "deleteScannedBarcode.(Lio/lorvovo/sdk/barcode/entity/BarcodeItem;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null barcodeItem is sent as IntPtr.Zero, a null Java reference; otherwise the
			// handle of its Java peer is sent.
			__args [0] = new JniArgumentValue (barcodeItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeItem).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps barcodeItem reachable until the Java call returns, so its handle cannot be
			// released while Java is still using it.
			GC.KeepAlive (barcodeItem);
		}

		[global::Android.Runtime.Register ("resume", "(Lio/lorvovo/sdk/ui/view/barcode/batch/IBatchBarcodeListView;)V", "")]
		public unsafe void Resume (global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListView view)
		{
			const string __id = "resume.(Lio/lorvovo/sdk/ui/view/barcode/batch/IBatchBarcodeListView;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same conversion as above: a null view is sent as a null reference.
			__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Holds view alive until the call completes, for the same reason as in
			// DeleteScannedBarcode.
			GC.KeepAlive (view);
		}

		[global::Android.Runtime.Register ("submitButtonClick", "()V", "")]
		public unsafe void SubmitButtonClick ()
		{
			const string __id = "submitButtonClick.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Wraps the nested Java class BatchBarcodeListPresenter$BarcodesScanFinished, an object
		/// holding a list of barcodes.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter$BarcodesScanFinished", DoNotGenerateAcw=true)]
		public sealed class BarcodesScanFinished : global::Java.Lang.Object {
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

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter$BarcodesScanFinished", typeof (BarcodesScanFinished));
			internal BarcodesScanFinished (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
			public unsafe BarcodesScanFinished (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>? barcodes)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached, so that a second Java object
				// is not created for this wrapper.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Copies the managed list into a new local JNI reference to a java.util.List,
				// which this constructor owns and must delete.
				IntPtr native_barcodes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>.ToLocalJniHandle (barcodes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_barcodes);
					// StartCreateInstance allocates the Java object for the runtime type,
					// SetHandle makes the wrapper take over that local reference, and
					// FinishCreateInstance then runs the (List) constructor on it.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
				} finally {
					// The finally block deletes the temporary list reference even when
					// construction throws, and keeps barcodes reachable until this point.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodes);
					global::System.GC.KeepAlive (barcodes);
				}
			}

			public unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>? Barcodes {
				[global::Android.Runtime.Register ("getBarcodes", "()Ljava/util/List;", "")]
				get {
					const string __id = "getBarcodes.()Ljava/util/List;";
			
					// The non-virtual call invokes this exact class's getter; the returned local
					// reference is handed to the JavaList wrapper, which takes ownership.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Java component accessor returning a list, fetched and wrapped the same way as the
			/// Barcodes getter.
			/// </summary>
			[global::Android.Runtime.Register ("component1", "()Ljava/util/List;", "")]
			public unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>? Component1 ()
			{
				const string __id = "component1.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Passes a converted list to Java's copy and wraps the returned object as a
			/// BarcodesScanFinished.
			/// </summary>
			[global::Android.Runtime.Register ("copy", "(Ljava/util/List;)Lio/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter$BarcodesScanFinished;", "")]
			public unsafe global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.BatchBarcodeListPresenter.BarcodesScanFinished? Copy (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>? barcodes)
			{
				const string __id = "copy.(Ljava/util/List;)Lio/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter$BarcodesScanFinished;";
				IntPtr native_barcodes = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem>.ToLocalJniHandle (barcodes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_barcodes);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Batch.BatchBarcodeListPresenter.BarcodesScanFinished> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only the temporary argument reference is deleted here; the result reference
					// was already transferred to the returned wrapper.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodes);
				}
			}

		}

		/// <summary>
		/// Wraps the nested Java class BatchBarcodeListPresenter$NewBarcodeProcessed, which has
		/// only a parameterless constructor.
		/// </summary>
		[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter$NewBarcodeProcessed", DoNotGenerateAcw=true)]
		public sealed class NewBarcodeProcessed : global::Java.Lang.Object {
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

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/batch/BatchBarcodeListPresenter$NewBarcodeProcessed", typeof (NewBarcodeProcessed));
			internal NewBarcodeProcessed (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe NewBarcodeProcessed ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java construction when a peer is already attached, as in
				// BarcodesScanFinished.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The ()V constructor takes no arguments, so null is passed for both creation
				// steps.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

	}
}
