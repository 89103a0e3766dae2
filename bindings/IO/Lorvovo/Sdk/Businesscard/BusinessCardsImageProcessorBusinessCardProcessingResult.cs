/*
 * Wraps a Java result object that pairs a Page with an OcrResult, so managed code can create one,
 * read both values back and make a copy. Every member finds its Java method through the shared
 * static _members table and passes this wrapper as the target. Object arguments travel as their
 * JNI handles, and a null wrapper is sent as a null handle. Returned Java references are wrapped
 * with GetObject, which takes over the local reference. The constructor attaches a Java object
 * first, because each getter and method calls through that object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Businesscard
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult']"
	[Register ("io/lorvovo/sdk/businesscard/BusinessCardsImageProcessor$BusinessCardProcessingResult", DoNotGenerateAcw=true)]
	public sealed class BusinessCardsImageProcessorBusinessCardProcessingResult : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle held by _members so other binding code in this assembly can
		/// name the Java class; this is not a new reference, and nothing here releases it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the shared static member table, so its calls resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the base Object; both read the same _members table, so they always describe the same
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating one; transfer decides whether the
		/// wrapper takes ownership of that reference (TransferLocalRef) or leaves it with the
		/// caller (DoNotTransfer).
		/// </summary>
		internal BusinessCardsImageProcessorBusinessCardProcessingResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult']/constructor[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult' and count(parameter)=2 and parameter[1][@type='io.lorvovo.sdk.persistence.Page'] and parameter[2][@type='net.lanmeno.snap.process.OcrResult']]"
		[Register (".ctor", "(Lio/lorvovo/sdk/persistence/Page;Lnet/lanmeno/snap/process/OcrResult;)V", "")]
		public unsafe BusinessCardsImageProcessorBusinessCardProcessingResult (global::IO.Lorvovo.Sdk.Persistence.Page? page, global::Net.Lanmeno.Snap.Process.OcrResult? ocrResult)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, and the constructor then
			// returns without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two JNI argument slots on the stack, in the order of the Java constructor
				// signature: page, then ocrResult.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((page == null) ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				__args [1] = new JniArgumentValue ((ocrResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ocrResult).Handle);
				// Creation runs in a fixed order: StartCreateInstance returns the new object's
				// reference, SetHandle gives that local reference to this wrapper, and
				// FinishCreateInstance is called with the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sdk/persistence/Page;Lnet/lanmeno/snap/process/OcrResult;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sdk/persistence/Page;Lnet/lanmeno/snap/process/OcrResult;)V", this, __args);
			} finally {
				// The wrappers are only passed as raw handles, so both are kept reachable until
				// the Java call returns; otherwise the garbage collector could finalize them and
				// release their handles during the call.
				global::System.GC.KeepAlive (page);
				global::System.GC.KeepAlive (ocrResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult']/method[@name='getOcrResult' and count(parameter)=0]"
		public unsafe global::Net.Lanmeno.Snap.Process.OcrResult? OcrResult {
			// Calls Java getOcrResult non-virtually on this object and wraps the returned local
			// reference; the return type allows null.
			[Register ("getOcrResult", "()Lnet/lanmeno/snap/process/OcrResult;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getOcrResult.()Lnet/lanmeno/snap/process/OcrResult;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult']/method[@name='getPage' and count(parameter)=0]"
		public unsafe global::IO.Lorvovo.Sdk.Persistence.Page? Page {
			// Same pattern as OcrResult, but it calls Java getPage and wraps the result as a Page.
			[Register ("getPage", "()Lio/lorvovo/sdk/persistence/Page;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPage.()Lio/lorvovo/sdk/persistence/Page;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lio/lorvovo/sdk/persistence/Page;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Persistence.Page? Component1 ()
		{
			// Calls Java component1, whose signature returns a Page, the type of the first
			// constructor argument.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Persistence.Page> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lio/lorvovo/sdk/persistence/Page;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lnet/lanmeno/snap/process/OcrResult;", "")]
		public unsafe global::Net.Lanmeno.Snap.Process.OcrResult? Component2 ()
		{
			// Calls Java component2, whose signature returns an OcrResult, the type of the second
			// constructor argument.
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Lnet/lanmeno/snap/process/OcrResult;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.BusinessCardProcessingResult']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='io.lorvovo.sdk.persistence.Page'] and parameter[2][@type='net.lanmeno.snap.process.OcrResult']]"
		[Register ("copy", "(Lio/lorvovo/sdk/persistence/Page;Lnet/lanmeno/snap/process/OcrResult;)Lio/lorvovo/sdk/businesscard/BusinessCardsImageProcessor$BusinessCardProcessingResult;", "")]
		public unsafe global::IO.Lorvovo.Sdk.Businesscard.BusinessCardsImageProcessorBusinessCardProcessingResult Copy (global::IO.Lorvovo.Sdk.Persistence.Page? page, global::Net.Lanmeno.Snap.Process.OcrResult? ocrResult)
		{
			// Arguments are packed as in the constructor: page first, ocrResult second, with null
			// wrappers sent as null handles.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((page == null) ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
			__args [1] = new JniArgumentValue ((ocrResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ocrResult).Handle);
			try {
				// The reference returned by Java copy is wrapped as this same binding type, and
				// the wrapper takes over that local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Businesscard.BusinessCardsImageProcessorBusinessCardProcessingResult> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lio/lorvovo/sdk/persistence/Page;Lnet/lanmeno/snap/process/OcrResult;)Lio/lorvovo/sdk/businesscard/BusinessCardsImageProcessor$BusinessCardProcessingResult;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers alive until copy has returned, for the same reason
				// as in the constructor.
				global::System.GC.KeepAlive (page);
				global::System.GC.KeepAlive (ocrResult);
			}
		}

		/// <summary>
		/// Static member table keyed by the JNI class name, where '$' marks a nested Java class;
		/// all instances share it, and every member above resolves its class and methods through
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/businesscard/BusinessCardsImageProcessor$BusinessCardProcessingResult", typeof (BusinessCardsImageProcessorBusinessCardProcessingResult));
	}
}
