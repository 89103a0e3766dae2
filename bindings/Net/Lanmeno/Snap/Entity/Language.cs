/*
 * Wraps the Java enum net/lanmeno/snap/entity/Language so C# code can read its constants and call
 * its methods through JNI. Every constant property reads the matching Java static field through
 * the shared _members table and turns the returned local reference into a managed Language.
 * Nothing is cached on the C# side, so each read crosses into Java. Instance properties call Java
 * getters on the wrapped object. The static methods turn string or collection arguments into JNI
 * local references, invoke the Java method, convert the result and release the argument references
 * in a finally block. All lookups depend on the class name that _members was built with.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Entity {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']"
	[global::Android.Runtime.RegisterAttribute ("net/lanmeno/snap/entity/Language", DoNotGenerateAcw=true)]
	public sealed class Language : global::Java.Lang.Enum {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='AFR']"
		[Register ("AFR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Afr {
			// The getter is static and needs no instance. Because _members is a static readonly
			// field of this class, it is initialised before this body first reads it.
			get {
				// The argument is the Java field name, a dot, and the field's JNI type descriptor.
				// Here "AFR" plus "Lnet/lanmeno/snap/entity/Language;" names the static field AFR,
				// whose type is this enum. _members finds the field by that whole string, so a
				// typo in either half fails at run time rather than at compile time.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("AFR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='AMH']"
		[Register ("AMH")]
		public static global::Net.Lanmeno.Snap.Entity.Language Amh {
			get {
				// GetObjectValue hands back a JNI local reference, and .Handle takes its raw
				// pointer. TransferLocalRef gives that reference to GetObject, which then becomes
				// responsible for deleting it, so this getter must not delete it as well.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("AMH.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ARA']"
		[Register ("ARA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ara {
			get {
				// GetObject either finds a managed wrapper already registered for this Java object
				// or builds one through the internal (IntPtr, JniHandleOwnership) constructor
				// further down. Removing that constructor would break the constant getters.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ARA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ASM']"
		[Register ("ASM")]
		public static global::Net.Lanmeno.Snap.Entity.Language Asm {
			get {
				// No C# field stores the result, so every read of Asm performs a JNI static field
				// read and a wrapper lookup. Code that uses a constant inside a tight loop can
				// hold it in a local.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ASM.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='AZE']"
		[Register ("AZE")]
		public static global::Net.Lanmeno.Snap.Entity.Language Aze {
			get {
				// A Java enum constant is a single object, so repeated reads of Aze refer to the
				// same Java instance even though the managed call is repeated.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("AZE.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='AZE_CYRL']"
		[Register ("AZE_CYRL")]
		public static global::Net.Lanmeno.Snap.Entity.Language AzeCyrl {
			get {
				// The Java name AZE_CYRL becomes the C# name AzeCyrl: the underscore is dropped
				// and each part is capitalised. The field string here and ValueOf use the Java
				// spelling, not the C# property name.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("AZE_CYRL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='BEL']"
		[Register ("BEL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Bel {
			get {
				// The Register attribute above and this field string both name BEL, and the lookup
				// itself uses this string. If the Java field is renamed, both have to change
				// together.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("BEL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='BEN']"
		[Register ("BEN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ben {
			get {
				// If the Java class has no static field with this exact name and type, the JNI
				// field lookup raises NoSuchFieldError. That error surfaces from this getter as an
				// exception, not as a null result.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("BEN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='BOD']"
		[Register ("BOD")]
		public static global::Net.Lanmeno.Snap.Entity.Language Bod {
			get {
				// JNI local references belong to the thread that made them. The reference is
				// created and handed off within this one call, so the getter leaves no
				// thread-bound reference behind.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("BOD.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='BOS']"
		[Register ("BOS")]
		public static global::Net.Lanmeno.Snap.Entity.Language Bos {
			get {
				// Traced for Bos: the id is "BOS.Lnet/lanmeno/snap/entity/Language;",
				// GetObjectValue returns a local reference to the BOS constant, and
				// GetObject<Language> returns it typed as Language.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("BOS.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='BUL']"
		[Register ("BUL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Bul {
			get {
				// The generic argument of GetObject fixes the managed type of the result. The
				// field is declared with this class's own descriptor, so callers receive a
				// Language without any cast.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("BUL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='CAT']"
		[Register ("CAT")]
		public static global::Net.Lanmeno.Snap.Entity.Language Cat {
			get {
				// The Java field is CAT and the C# property is Cat. Every three-letter constant in
				// this class keeps only the first letter upper case in its property name.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("CAT.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='CEB']"
		[Register ("CEB")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ceb {
			get {
				// Unlike LanguageByIso or ValueOf, this getter has no try/finally. The only local
				// reference it creates goes straight to GetObject with TransferLocalRef, so there
				// is nothing left to clean up.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("CEB.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='CES']"
		[Register ("CES")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ces {
			get {
				// The class is sealed and extends Java.Lang.Enum, so the inherited enum members
				// can read the name and ordinal of the wrapper this getter returns.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("CES.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='CHI_SIM']"
		[Register ("CHI_SIM")]
		public static global::Net.Lanmeno.Snap.Entity.Language ChiSim {
			get {
				// CHI_SIM and CHI_TRA are read from two separate Java fields. Nothing in this
				// class links ChiSim to ChiTra, so code that needs both must handle each one.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("CHI_SIM.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='CHI_TRA']"
		[Register ("CHI_TRA")]
		public static global::Net.Lanmeno.Snap.Entity.Language ChiTra {
			get {
				// CHI_TRA goes through the same two-part name mapping as AZE_CYRL: the underscore
				// is dropped and the result is ChiTra.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("CHI_TRA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='CHR']"
		[Register ("CHR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Chr {
			get {
				// Reading the constant calls no Java method of the enum, only a field access. When
				// a code string is needed, IsoCode or Iso1Code must be read as a separate call.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("CHR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='CYM']"
		[Register ("CYM")]
		public static global::Net.Lanmeno.Snap.Entity.Language Cym {
			get {
				// Equals on two wrappers defers to Java's equals, which is identity for enum
				// constants. So Cym.Equals(Cym) holds whether or not the same managed wrapper came
				// back twice.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("CYM.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='DAN']"
		[Register ("DAN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Dan {
			get {
				// The first read of DAN makes _members look up the field ID for this id string and
				// keep it. Later reads reuse that ID, so only the first access pays for the
				// lookup.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("DAN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='DEU']"
		[Register ("DEU")]
		public static global::Net.Lanmeno.Snap.Entity.Language Deu {
			get {
				// Deu, like the other constants, is a read-only property. Java enum constant
				// fields are final, so there is no setter to bind.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("DEU.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='DZO']"
		[Register ("DZO")]
		public static global::Net.Lanmeno.Snap.Entity.Language Dzo {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("DZO.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ELL']"
		[Register ("ELL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ell {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ELL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ENG']"
		[Register ("ENG")]
		public static global::Net.Lanmeno.Snap.Entity.Language Eng {
			get {
				// This binding has no default or fallback language. Callers pick a constant
				// explicitly, or map a code string with LanguageByIso.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ENG.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ENM']"
		[Register ("ENM")]
		public static global::Net.Lanmeno.Snap.Entity.Language Enm {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ENM.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='EPO']"
		[Register ("EPO")]
		public static global::Net.Lanmeno.Snap.Entity.Language Epo {
			get {
				// Values() returns the constants as an array, which suits loops better than
				// reading these properties one by one.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("EPO.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='EST']"
		[Register ("EST")]
		public static global::Net.Lanmeno.Snap.Entity.Language Est {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("EST.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='EUS']"
		[Register ("EUS")]
		public static global::Net.Lanmeno.Snap.Entity.Language Eus {
			get {
				// The Java enum class is initialised on first access, so a failure during that
				// initialisation would surface from whichever constant getter runs first.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("EUS.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='FAS']"
		[Register ("FAS")]
		public static global::Net.Lanmeno.Snap.Entity.Language Fas {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("FAS.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='FIN']"
		[Register ("FIN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Fin {
			get {
				// The id is a string literal, so building it costs nothing per call. A read costs
				// the JNI field access plus the wrapper lookup.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("FIN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='FRA']"
		[Register ("FRA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Fra {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("FRA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='FRK']"
		[Register ("FRK")]
		public static global::Net.Lanmeno.Snap.Entity.Language Frk {
			get {
				// FRK and FRM are separate Java fields of the same type whose names differ in one
				// letter. Swapping them in the id string would bind the wrong constant without any
				// error, because both fields exist.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("FRK.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='FRM']"
		[Register ("FRM")]
		public static global::Net.Lanmeno.Snap.Entity.Language Frm {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("FRM.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='GLE']"
		[Register ("GLE")]
		public static global::Net.Lanmeno.Snap.Entity.Language Gle {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("GLE.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='GLG']"
		[Register ("GLG")]
		public static global::Net.Lanmeno.Snap.Entity.Language Glg {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("GLG.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='GRC']"
		[Register ("GRC")]
		public static global::Net.Lanmeno.Snap.Entity.Language Grc {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("GRC.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='GUJ']"
		[Register ("GUJ")]
		public static global::Net.Lanmeno.Snap.Entity.Language Guj {
			get {
				// Guj is a property returning a wrapper, not a C# enum value. It cannot appear as
				// a switch case label or in a constant expression, so compare it with Equals
				// instead.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("GUJ.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='HAT']"
		[Register ("HAT")]
		public static global::Net.Lanmeno.Snap.Entity.Language Hat {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("HAT.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='HEB']"
		[Register ("HEB")]
		public static global::Net.Lanmeno.Snap.Entity.Language Heb {
			get {
				// ValueOf("HEB") reaches the same Java constant as this property. It gets there
				// through a method call with a temporary string reference instead of a field read.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("HEB.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='HIN']"
		[Register ("HIN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Hin {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("HIN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='HRV']"
		[Register ("HRV")]
		public static global::Net.Lanmeno.Snap.Entity.Language Hrv {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("HRV.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='HUN']"
		[Register ("HUN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Hun {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("HUN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='IKU']"
		[Register ("IKU")]
		public static global::Net.Lanmeno.Snap.Entity.Language Iku {
			get {
				// The JniObjectReference returned by GetObjectValue is a struct. Only its Handle
				// is forwarded, and ownership moves with TransferLocalRef, so the struct itself
				// needs no disposal.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("IKU.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='IND']"
		[Register ("IND")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ind {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("IND.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ISL']"
		[Register ("ISL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Isl {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ISL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ITA']"
		[Register ("ITA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ita {
			get {
				// ITA is read directly by name. ITA_OLD is a separate field, read by ItaOld.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ITA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ITA_OLD']"
		[Register ("ITA_OLD")]
		public static global::Net.Lanmeno.Snap.Entity.Language ItaOld {
			get {
				// ItaOld reads ITA_OLD, its own Java field. Nothing here maps it to Ita, so code
				// that treats the two as one has to do that itself.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ITA_OLD.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='JAV']"
		[Register ("JAV")]
		public static global::Net.Lanmeno.Snap.Entity.Language Jav {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("JAV.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='JPN']"
		[Register ("JPN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Jpn {
			get {
				// The getter has no catch, so whatever the JNI layer raises passes straight to the
				// caller.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("JPN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KAN']"
		[Register ("KAN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Kan {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KAN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KAT']"
		[Register ("KAT")]
		public static global::Net.Lanmeno.Snap.Entity.Language Kat {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KAT.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KAT_OLD']"
		[Register ("KAT_OLD")]
		public static global::Net.Lanmeno.Snap.Entity.Language KatOld {
			get {
				// KAT_OLD uses the same _OLD suffix as ITA_OLD and SPA_OLD, and the suffix becomes
				// Old in the C# name.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KAT_OLD.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KAZ']"
		[Register ("KAZ")]
		public static global::Net.Lanmeno.Snap.Entity.Language Kaz {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KAZ.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KHM']"
		[Register ("KHM")]
		public static global::Net.Lanmeno.Snap.Entity.Language Khm {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KHM.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KIR']"
		[Register ("KIR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Kir {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KIR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KOR']"
		[Register ("KOR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Kor {
			get {
				// Managed code must not keep the raw handle from GetObjectValue. Once GetObject
				// takes ownership, that local reference is deleted, and only the returned wrapper
				// stays valid.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KOR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='KUR']"
		[Register ("KUR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Kur {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("KUR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='LAO']"
		[Register ("LAO")]
		public static global::Net.Lanmeno.Snap.Entity.Language Lao {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("LAO.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='LAT']"
		[Register ("LAT")]
		public static global::Net.Lanmeno.Snap.Entity.Language Lat {
			get {
				// Adding a constant to the Java enum adds no property here. Reading a new constant
				// needs a new getter of this shape with the new field name, or a lookup through
				// ValueOf or Values.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("LAT.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='LAV']"
		[Register ("LAV")]
		public static global::Net.Lanmeno.Snap.Entity.Language Lav {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("LAV.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='LIT']"
		[Register ("LIT")]
		public static global::Net.Lanmeno.Snap.Entity.Language Lit {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("LIT.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='MAL']"
		[Register ("MAL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Mal {
			get {
				// Mal and Mar, like Frk and Frm, differ in one letter. When editing, check the id
				// string against the Register name, because the wrong name still resolves to a
				// valid constant.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("MAL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='MAR']"
		[Register ("MAR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Mar {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("MAR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='MKD']"
		[Register ("MKD")]
		public static global::Net.Lanmeno.Snap.Entity.Language Mkd {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("MKD.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='MLT']"
		[Register ("MLT")]
		public static global::Net.Lanmeno.Snap.Entity.Language Mlt {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("MLT.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='MSA']"
		[Register ("MSA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Msa {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("MSA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='MYA']"
		[Register ("MYA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Mya {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("MYA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='NEP']"
		[Register ("NEP")]
		public static global::Net.Lanmeno.Snap.Entity.Language Nep {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("NEP.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='NLD']"
		[Register ("NLD")]
		public static global::Net.Lanmeno.Snap.Entity.Language Nld {
			get {
				// Removing a constant from the Java enum while keeping this getter still compiles.
				// The getter then fails on its first read, when the field lookup finds nothing by
				// that name.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("NLD.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='NOR']"
		[Register ("NOR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Nor {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("NOR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='ORI']"
		[Register ("ORI")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ori {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("ORI.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='PAN']"
		[Register ("PAN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Pan {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("PAN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='POL']"
		[Register ("POL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Pol {
			get {
				// The returned wrapper still refers to the Java constant, so it can be passed back
				// into Java, for example inside the collection given to LanguageCodes.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("POL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='POR']"
		[Register ("POR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Por {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("POR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='PUS']"
		[Register ("PUS")]
		public static global::Net.Lanmeno.Snap.Entity.Language Pus {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("PUS.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='RON']"
		[Register ("RON")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ron {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("RON.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='RUS']"
		[Register ("RUS")]
		public static global::Net.Lanmeno.Snap.Entity.Language Rus {
			get {
				// The read holds no lock. Concurrent readers each perform their own JNI field
				// read.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("RUS.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SAN']"
		[Register ("SAN")]
		public static global::Net.Lanmeno.Snap.Entity.Language San {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SAN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SIN']"
		[Register ("SIN")]
		public static global::Net.Lanmeno.Snap.Entity.Language Sin {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SIN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SLK']"
		[Register ("SLK")]
		public static global::Net.Lanmeno.Snap.Entity.Language Slk {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SLK.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SLV']"
		[Register ("SLV")]
		public static global::Net.Lanmeno.Snap.Entity.Language Slv {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SLV.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SPA']"
		[Register ("SPA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Spa {
			get {
				// SPA is read under its own name. The variant SPA_OLD has a separate getter just
				// below.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SPA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SPA_OLD']"
		[Register ("SPA_OLD")]
		public static global::Net.Lanmeno.Snap.Entity.Language SpaOld {
			get {
				// SpaOld reads SPA_OLD, which is a separate field from SPA, just as ItaOld and
				// KatOld are separate from Ita and Kat.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SPA_OLD.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SQI']"
		[Register ("SQI")]
		public static global::Net.Lanmeno.Snap.Entity.Language Sqi {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SQI.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SRP']"
		[Register ("SRP")]
		public static global::Net.Lanmeno.Snap.Entity.Language Srp {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SRP.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SRP_LATN']"
		[Register ("SRP_LATN")]
		public static global::Net.Lanmeno.Snap.Entity.Language SrpLatn {
			get {
				// ValueOf needs the Java spelling SRP_LATN. The C# name SrpLatn is not the Java
				// name of this field.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SRP_LATN.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SWA']"
		[Register ("SWA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Swa {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SWA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SWE']"
		[Register ("SWE")]
		public static global::Net.Lanmeno.Snap.Entity.Language Swe {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SWE.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='SYR']"
		[Register ("SYR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Syr {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("SYR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='TAM']"
		[Register ("TAM")]
		public static global::Net.Lanmeno.Snap.Entity.Language Tam {
			get {
				// Tam resolves only its own field. Reading it touches no other constant of the
				// enum.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("TAM.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='TEL']"
		[Register ("TEL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Tel {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("TEL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='TGK']"
		[Register ("TGK")]
		public static global::Net.Lanmeno.Snap.Entity.Language Tgk {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("TGK.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='TGL']"
		[Register ("TGL")]
		public static global::Net.Lanmeno.Snap.Entity.Language Tgl {
			get {
				// TGK and TGL are another one-letter pair of field names, so the id string here
				// must say TGL exactly.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("TGL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='THA']"
		[Register ("THA")]
		public static global::Net.Lanmeno.Snap.Entity.Language Tha {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("THA.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='TIR']"
		[Register ("TIR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Tir {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("TIR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='TUR']"
		[Register ("TUR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Tur {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("TUR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='UIG']"
		[Register ("UIG")]
		public static global::Net.Lanmeno.Snap.Entity.Language Uig {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("UIG.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='UKR']"
		[Register ("UKR")]
		public static global::Net.Lanmeno.Snap.Entity.Language Ukr {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("UKR.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='URD']"
		[Register ("URD")]
		public static global::Net.Lanmeno.Snap.Entity.Language Urd {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("URD.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='UZB']"
		[Register ("UZB")]
		public static global::Net.Lanmeno.Snap.Entity.Language Uzb {
			get {
				// Uzb reads the plain UZB field. The variant with the CYRL suffix is the next
				// getter.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("UZB.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='UZB_CYRL']"
		[Register ("UZB_CYRL")]
		public static global::Net.Lanmeno.Snap.Entity.Language UzbCyrl {
			get {
				// UZB_CYRL maps to UzbCyrl in the same way AZE_CYRL maps to AzeCyrl.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("UZB_CYRL.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='VIE']"
		[Register ("VIE")]
		public static global::Net.Lanmeno.Snap.Entity.Language Vie {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("VIE.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/field[@name='YID']"
		[Register ("YID")]
		public static global::Net.Lanmeno.Snap.Entity.Language Yid {
			get {
				// All the constant getters above share this shape. A change to how constants are
				// read, such as caching, has to be applied to each of them.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (_members.StaticFields.GetObjectValue ("YID.Lnet/lanmeno/snap/entity/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the JNI class handle for net/lanmeno/snap/entity/Language, taken from _members,
		/// so it matches the class that every getter and method here resolves against. The new
		/// modifier hides the inherited member of the same name.
		/// </summary>
		internal static new System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the inherited Java.Lang.Object machinery at this class's own member table.
		/// Inherited calls then resolve IDs against net/lanmeno/snap/entity/Language instead of the
		/// base Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides report this class as the binding's own type. The class is
		/// sealed, so no managed subclass can change that boundary.
		/// </summary>
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the typeof(Language) given to _members, which keeps the managed
		/// threshold in step with the Java class handle above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The getters, properties and methods here share this one table. It is built from the JNI
		/// class name and the managed type, resolves field and method IDs from the "name.signature"
		/// strings, and keeps them for reuse. Changing the class name string breaks every lookup at
		/// run time, not at compile time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("net/lanmeno/snap/entity/Language", typeof (Language));

		/// <summary>
		/// Used when the runtime wraps a Java Language object that has no managed wrapper yet. The
		/// transfer argument says whether the wrapper takes over the given reference. The
		/// constructor is internal, so user code gets instances only through the static members.
		/// </summary>
		internal Language (System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='getFullIso3List' and count(parameter)=0]"
		public unsafe static global::System.Collections.Generic.ICollection<string> FullIso3List {
			// The Register attribute on the getter binds the Java method getFullIso3List to this
			// accessor. The id string below repeats the name and descriptor and must stay in sync
			// with it.
			[Register ("getFullIso3List", "()Ljava/util/Collection;", "")]
			get {
				const string __id = "getFullIso3List.()Ljava/util/Collection;";
			
				// This is a zero-parameter static call, so null is passed for the argument
				// pointer. The returned reference is a local reference to a java.util.Collection.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// FromJniHandle turns that reference into an ICollection<string>. With
				// TransferLocalRef it also takes charge of releasing the local reference, which is
				// why there is no finally here.
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='getFullIsoList' and count(parameter)=0]"
		public unsafe static global::System.Collections.Generic.ICollection<string> FullIsoList {
			[Register ("getFullIsoList", "()Ljava/util/Collection;", "")]
			get {
				// This follows the same flow as FullIso3List but calls getFullIsoList. Since only
				// the Java method differs, a change to how results are converted should be made to
				// both.
				const string __id = "getFullIsoList.()Ljava/util/Collection;";
			
				// The member looks like a cheap property, but each read calls into Java and
				// converts a fresh result. Callers that read it often can keep the collection.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='getIso1Code' and count(parameter)=0]"
		public unsafe string Iso1Code {
			[Register ("getIso1Code", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getIso1Code.()Ljava/lang/String;";
			
				// InvokeAbstractObjectMethod calls the Java method virtually on the object behind
				// this. The Java class's own getIso1Code runs, including an override declared in a
				// constant body if one exists.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString produces a .NET string from the returned java.lang.String. Through
				// TransferLocalRef it also deletes the local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='getIsoCode' and count(parameter)=0]"
		public unsafe string IsoCode {
			[Register ("getIsoCode", "()Ljava/lang/String;", "")]
			get {
				// This has the same shape as Iso1Code but calls getIsoCode. Nothing here relates
				// the two strings, so use whichever one the caller's format needs.
				const string __id = "getIsoCode.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Each read is a new JNI call and string conversion, because the wrapper stores no
				// result.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='languageByIso' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("languageByIso", "(Ljava/lang/String;)Lnet/lanmeno/snap/entity/Language;", "")]
		public unsafe static global::Net.Lanmeno.Snap.Entity.Language LanguageByIso (string isoCode)
		{
			// The id joins the Java method name and its JNI signature: one String in, one Language
			// out.
			const string __id = "languageByIso.(Ljava/lang/String;)Lnet/lanmeno/snap/entity/Language;";
			// NewString creates a Java string as a JNI local reference owned by this method. The
			// finally block deletes it whether the call returns or throws.
			IntPtr native_isoCode = global::Android.Runtime.JNIEnv.NewString (isoCode);
			try {
				// stackalloc keeps the one-element argument array on the stack, so no heap
				// allocation is needed. The array is valid only inside this method, so the call
				// happens here and the array is never stored.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_isoCode);
				// A Java exception thrown by languageByIso surfaces as a managed exception from
				// this call, and the finally block still runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result reference goes to GetObject with TransferLocalRef, so only the
				// argument reference is left for the finally block.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without this delete, repeated calls would fill the JNI local reference table,
				// which has limited capacity on Android.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_isoCode);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='languageCodes' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;net.lanmeno.snap.entity.Language&gt;']]"
		[Register ("languageCodes", "(Ljava/util/Collection;)[Ljava/lang/String;", "")]
		public unsafe static string[] LanguageCodes (global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages)
		{
			// The descriptor after the dot takes a java.util.Collection and returns String[].
			const string __id = "languageCodes.(Ljava/util/Collection;)[Ljava/lang/String;";
			// ToLocalJniHandle converts the managed collection into a Java collection held as a
			// local reference owned by this method. The finally block deletes that reference.
			IntPtr native_languages = global::Android.Runtime.JavaCollection<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (languages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_languages);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetArray with typeof(string) converts the returned String[] into a .NET string[]
				// and, through TransferLocalRef, releases the array reference. The cast is needed
				// because GetArray returns a general Array.
				return (string[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				// KeepAlive keeps the managed collection, and the Language wrappers it holds,
				// reachable until the Java call has returned.
				global::System.GC.KeepAlive (languages);
				// This runs in finally, so the Java collection reference is released even when
				// languageCodes throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_languages);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lnet/lanmeno/snap/entity/Language;", "")]
		public unsafe static global::Net.Lanmeno.Snap.Entity.Language ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lnet/lanmeno/snap/entity/Language;";
			// name must be the Java constant name, such as "SRP_LATN", not the C# property name
			// SrpLatn. Java enum valueOf throws IllegalArgumentException when no constant has that
			// name, and that reaches C# as an exception.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// This is a method call with an argument, unlike the constant getters. For a fixed
				// constant, the matching property avoids the temporary string.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Language> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in finally so that a failed lookup with an unknown name does not leak
				// the temporary Java string.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='Language']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lnet/lanmeno/snap/entity/Language;", "")]
		public unsafe static global::Net.Lanmeno.Snap.Entity.Language[] Values ()
		{
			const string __id = "values.()[Lnet/lanmeno/snap/entity/Language;";
			// Java's enum values() returns a new array of all constants in declaration order on
			// every call. So each call here also pays for a fresh array conversion.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray wraps every element as a Language and releases the array's local reference
			// through TransferLocalRef. The cast narrows the general Array to Language[].
			return (global::Net.Lanmeno.Snap.Entity.Language[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Lanmeno.Snap.Entity.Language));
		}
		
	}
}
