/*
 * Represents a Java OcrResult object and its nested OCRPage type on the managed side. Every
 * property goes straight to the Java object on each access, so nothing is cached in managed code.
 * RecognizedText calls the Java getter, and the other properties read or write Java instance
 * fields through JNI. The public constructors build new Java objects by turning managed lists into
 * temporary Java List references, running the Java constructor and then deleting those references.
 * An OcrResult is built from a document, a file and a list of OCRPage objects. Each OCRPage is
 * built from its text plus OcrResultBlock lists for paragraphs, lines and words.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/OcrResult", DoNotGenerateAcw=true)]
	public class OcrResult : global::Java.Lang.Object {
		/// <summary>
		/// Peer member table for the Java OcrResult class. Each method, field and class lookup
		/// below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/OcrResult", typeof (OcrResult));

		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult']/method[@name='getRecognizedText' and count(parameter)=0]"
		public virtual unsafe global::System.String RecognizedText {
			[global::Android.Runtime.Register ("getRecognizedText", "()Ljava/lang/String;", "GetGetRecognizedTextHandler")]
			get {
				const string __id = "getRecognizedText.()Ljava/lang/String;";

				// Each read calls the Java method again. The returned local reference goes to
				// GetString with TransferLocalRef, which converts it and releases the reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult']/field[@name='ocrPages']"
		[Register ("ocrPages")]
		public  System.Collections.IList OcrPages {
			get {
				const string __id = "ocrPages.Ljava/util/List;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Returns an untyped IList that takes over the field's local reference. Items come
				// back as object, so callers must cast them.
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ocrPages.Ljava/util/List;";
				// The Java field keeps its own reference to the list, so the temporary local
				// reference is deleted in finally, even when SetValue throws.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult']/field[@name='sandwichedPdfDocument']"
		[Register ("sandwichedPdfDocument")]
		public  global::Net.Lanmeno.Snap.Entity.Document SandwichedPdfDocument {
			get {
				const string __id = "sandwichedPdfDocument.Lnet/lanmeno/snap/entity/Document;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Wraps the document held in the field, handing the local reference from the field
				// read over to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sandwichedPdfDocument.Lnet/lanmeno/snap/entity/Document;";
				// A null value yields a zero handle, which stores a Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult']/field[@name='sandwichedPdfDocumentFile']"
		[Register ("sandwichedPdfDocumentFile")]
		public  global::Java.IO.File SandwichedPdfDocumentFile {
			get {
				const string __id = "sandwichedPdfDocumentFile.Ljava/io/File;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sandwichedPdfDocumentFile.Ljava/io/File;";
				// Same pattern as the document setter: create a temporary local reference, write
				// the field, release the reference in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java OcrResult class itself, unlike the invokers, which hold the runtime
		/// class of each wrapped object.
		/// </summary>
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
		/// Binds this peer to an existing Java object's reference under the given ownership rule.
		/// No Java constructor runs.
		/// </summary>
		protected OcrResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult']/constructor[@name='OcrResult' and count(parameter)=3 and parameter[1][@type='net.lanmeno.snap.entity.Document'] and parameter[2][@type='java.io.File'] and parameter[3][@type='java.util.List']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/entity/Document;Ljava/io/File;Ljava/util/List;)V", "")]
		public unsafe OcrResult (global::Net.Lanmeno.Snap.Entity.Document sandwichedPdfDocument, global::Java.IO.File sandwichedPdfDocumentFile, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResult.OCRPage> ocrPages) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already attached to this peer. The
			// body therefore stops rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try so that the finally block can delete it whatever happens
			// during construction.
			IntPtr native_ocrPages = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResult.OCRPage>.ToLocalJniHandle (ocrPages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Null document or file arguments become Java nulls. Non-null ones are passed by
				// their existing handles, not by new references.
				__args [0] = new JniArgumentValue ((sandwichedPdfDocument == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sandwichedPdfDocument).Handle);
				__args [1] = new JniArgumentValue ((sandwichedPdfDocumentFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sandwichedPdfDocumentFile).Handle);
				__args [2] = new JniArgumentValue (native_ocrPages);
				// StartCreateInstance receives GetType(), so a managed subclass gets a Java object
				// of its own registered type. SetHandle binds that object to this peer and takes
				// over its local reference. Only then does FinishCreateInstance run the Java
				// constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/entity/Document;Ljava/io/File;Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/entity/Document;Ljava/io/File;Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_ocrPages);
				// The document and file went into the call only as raw handles. They are kept
				// reachable until the Java call has finished; otherwise they could be collected
				// and their references released mid-call.
				GC.KeepAlive (sandwichedPdfDocument);
				GC.KeepAlive (sandwichedPdfDocumentFile);
				GC.KeepAlive (ocrPages);
			}
		}

		/// <summary>
		/// Delegate for n_GetRecognizedText. It is created on the first call to
		/// GetGetRecognizedTextHandler, which the Register attribute on RecognizedText names, and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getRecognizedText;
#pragma warning disable 0169
		static Delegate GetGetRecognizedTextHandler ()
		{
			if (cb_getRecognizedText == null)
				cb_getRecognizedText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecognizedText);
			return cb_getRecognizedText;
		}

		/// <summary>
		/// Called when Java invokes getRecognizedText on an object bound to a managed OcrResult. It
		/// finds the peer without taking ownership, reads RecognizedText and returns it as a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetRecognizedText (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Process.OcrResult __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.OcrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecognizedText);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult.OCRPage']"
		[global::Android.Runtime.Register ("net/lanmeno/snap/process/OcrResult$OCRPage", DoNotGenerateAcw=true)]
		public class OCRPage : global::Java.Lang.Object {
			/// <summary>
			/// Registered under the Java binary name OcrResult$OCRPage, because '$' separates a
			/// nested class from its outer class in JNI names. This member table is separate from
			/// the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/OcrResult$OCRPage", typeof (OCRPage));

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult.OCRPage']/field[@name='lines']"
			[Register ("lines")]
			public  System.Collections.IList Lines {
				get {
					const string __id = "lines.Ljava/util/List;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// Like the other list getters, this returns an untyped IList that takes over
					// the field's local reference.
					return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "lines.Ljava/util/List;";
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult.OCRPage']/field[@name='paragraphs']"
			[Register ("paragraphs")]
			public  System.Collections.IList Paragraphs {
				get {
					const string __id = "paragraphs.Ljava/util/List;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "paragraphs.Ljava/util/List;";
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult.OCRPage']/field[@name='text']"
			[Register ("text")]
			public  string Text {
				get {
					const string __id = "text.Ljava/lang/String;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// Converted to a managed string on every read, releasing the field's local
					// reference.
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "text.Ljava/lang/String;";
					// The field keeps its own reference to the new Java string, so the temporary
					// local reference is released in finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult.OCRPage']/field[@name='words']"
			[Register ("words")]
			public  System.Collections.IList Words {
				get {
					const string __id = "words.Ljava/util/List;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "words.Ljava/util/List;";
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handle of the Java OcrResult$OCRPage class, which ThresholdClass also returns.
			/// </summary>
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
			/// Binds to an existing Java page object. No Java constructor runs.
			/// </summary>
			protected OCRPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.process']/class[@name='OcrResult.OCRPage']/constructor[@name='OcrResult.OCRPage' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.util.List'] and parameter[4][@type='java.util.List']]"
			[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/util/List;Ljava/util/List;)V", "")]
			public unsafe OCRPage (string text, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock> paragraphs, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock> lines, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Process.OcrResultBlock> words) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as in OcrResult: an attached handle means the Java object already
				// exists.
				if (Handle != IntPtr.Zero)
					return;

				// All four arguments are converted up front into local references. The finally
				// block deletes them after the Java constructor returns.
				IntPtr native_text = JNIEnv.NewString (text);
				IntPtr native_paragraphs = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.ToLocalJniHandle (paragraphs);
				IntPtr native_lines = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.ToLocalJniHandle (lines);
				IntPtr native_words = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Process.OcrResultBlock>.ToLocalJniHandle (words);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_text);
					__args [1] = new JniArgumentValue (native_paragraphs);
					__args [2] = new JniArgumentValue (native_lines);
					__args [3] = new JniArgumentValue (native_words);
					// Follows the same start, bind, finish order as the OcrResult constructor,
					// with the text and the three OcrResultBlock lists as arguments.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/List;Ljava/util/List;Ljava/util/List;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/List;Ljava/util/List;Ljava/util/List;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_text);
					JNIEnv.DeleteLocalRef (native_paragraphs);
					JNIEnv.DeleteLocalRef (native_lines);
					JNIEnv.DeleteLocalRef (native_words);
					// Keeps the managed lists reachable until the Java constructor has returned.
					GC.KeepAlive (paragraphs);
					GC.KeepAlive (lines);
					GC.KeepAlive (words);
				}
			}

		}

	}
}
