/*
 * Lets C# code build a Java settings object with two boolean options and read them back through
 * JNI. A Builder is created on the Java side, each Invoke* call forwards one flag to the Java
 * builder and wraps the Builder that comes back, and Build returns an OcrSettings peer. Each type
 * has its own static member table keyed by its Java class name. Every getter is a fresh JNI call,
 * since nothing is cached in C#.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Intelligence {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/OcrSettings", DoNotGenerateAcw=true)]
	public sealed class OcrSettings : global::Java.Lang.Object {
		/// <summary>
		/// The new modifier hides the inherited class_ref, so code that reads OcrSettings.class_ref
		/// gets this Java class and not the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so JNI lookups made by inherited code
		/// resolve against the settings class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java reference it already has, and transfer decides
		/// whether this wrapper takes over and releases that reference.
		/// </summary>
		internal OcrSettings (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings']/method[@name='getBinarizeImage' and count(parameter)=0]"
		public unsafe bool BinarizeImage {
			[Register ("getBinarizeImage", "()Z", "")]
			get {
				// The id is the Java method name, a dot, and then its JNI signature, where ()Z
				// means no arguments and a boolean result. A non-virtual call is enough because
				// the class is sealed.
				const string __id = "getBinarizeImage.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings']/method[@name='getUseRotationFromPage' and count(parameter)=0]"
		public unsafe bool UseRotationFromPage {
			[Register ("getUseRotationFromPage", "()Z", "")]
			get {
				const string __id = "getUseRotationFromPage.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Resolves method ids against the slash-separated class name given here. If this name does
		/// not match the Java class, the error only shows up when the first call fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/intelligence/OcrSettings", typeof (OcrSettings));

		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings.Builder']"
		[global::Android.Runtime.Register ("net/lanmeno/snap/intelligence/OcrSettings$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// This is the same lookup as in the outer class, but against the nested Java class,
			/// whose JNI name ends in $Builder.
			/// </summary>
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

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings.Builder']/constructor[@name='OcrSettings.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a Java object is already attached, so this constructor never
				// creates a second Java builder for the same wrapper.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				try {
					// Creates the Java builder with its no-argument constructor. SetHandle takes
					// over the returned local reference before FinishCreateInstance completes the
					// construction.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings.Builder']/method[@name='getBinarizeImage' and count(parameter)=0]"
			public unsafe bool BinarizeImage {
				[Register ("getBinarizeImage", "()Z", "")]
				get {
					// Reads what the builder holds at this moment, so a caller can check a flag
					// before calling Build.
					const string __id = "getBinarizeImage.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings.Builder']/method[@name='getUseRotationFromPage' and count(parameter)=0]"
			public unsafe bool UseRotationFromPage {
				[Register ("getUseRotationFromPage", "()Z", "")]
				get {
					const string __id = "getUseRotationFromPage.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings.Builder']/method[@name='binarizeImage' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("binarizeImage", "(Z)Lnet/lanmeno/snap/intelligence/OcrSettings$Builder;", "")]
			public unsafe global::Net.Lanmeno.Snap.Intelligence.OcrSettings.Builder InvokeBinarizeImage (bool binarizeImage)
			{
				// (Z) takes one boolean, and the method returns the Builder, so calls chain, e.g.
				// new
				// Builder().InvokeBinarizeImage(true).InvokeUseRotationFromPage(false).Build().
				const string __id = "binarizeImage.(Z)Lnet/lanmeno/snap/intelligence/OcrSettings$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (binarizeImage);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the Java result as a Builder and lets go of the local reference. A null
				// Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lnet/lanmeno/snap/intelligence/OcrSettings;", "")]
			public unsafe global::Net.Lanmeno.Snap.Intelligence.OcrSettings Build ()
			{
				const string __id = "build.()Lnet/lanmeno/snap/intelligence/OcrSettings;";
				// The result is an OcrSettings, a different Java object from this builder, and its
				// getters go through the outer class's member table.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.intelligence']/class[@name='OcrSettings.Builder']/method[@name='useRotationFromPage' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("useRotationFromPage", "(Z)Lnet/lanmeno/snap/intelligence/OcrSettings$Builder;", "")]
			public unsafe global::Net.Lanmeno.Snap.Intelligence.OcrSettings.Builder InvokeUseRotationFromPage (bool useRotationFromPage)
			{
				const string __id = "useRotationFromPage.(Z)Lnet/lanmeno/snap/intelligence/OcrSettings$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (useRotationFromPage);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Intelligence.OcrSettings.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Kept separate from the outer _members, so the Builder's own getters resolve against
			/// the nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/intelligence/OcrSettings$Builder", typeof (Builder));
		}
	}
}
