using Android.Runtime;
using System;
using Java.Interop;
using Java.Lang;

namespace Net.Lanmeno.Snap.Util.Log
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.util.log']/interface[@name='Logger']"
	[Register ("net/lanmeno/snap/util/log/Logger", "", "Net.Lanmeno.Snap.Util.Log.ILoggerInvoker")]
	public partial interface ILogger : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.log']/interface[@name='Logger']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Handler:Net.Lanmeno.Snap.Util.Log.ILoggerInvoker, Lorvovo.SDK.Base")]
		void D (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.log']/interface[@name='Logger']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Handler:Net.Lanmeno.Snap.Util.Log.ILoggerInvoker, Lorvovo.SDK.Base")]
		void E (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.log']/interface[@name='Logger']/method[@name='i' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Handler:Net.Lanmeno.Snap.Util.Log.ILoggerInvoker, Lorvovo.SDK.Base")]
		void I (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.log']/interface[@name='Logger']/method[@name='logException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("logException", "(Ljava/lang/Throwable;)V", "GetLogException_Ljava_lang_Throwable_Handler:Net.Lanmeno.Snap.Util.Log.ILoggerInvoker, Lorvovo.SDK.Base")]
		void LogException (global::Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.log']/interface[@name='Logger']/method[@name='logMethod' and count(parameter)=0]"
		[Register ("logMethod", "()V", "GetLogMethodHandler:Net.Lanmeno.Snap.Util.Log.ILoggerInvoker, Lorvovo.SDK.Base")]
		void LogMethod ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.log']/interface[@name='Logger']/method[@name='w' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Handler:Net.Lanmeno.Snap.Util.Log.ILoggerInvoker, Lorvovo.SDK.Base")]
		void W (string p0, string p1);

	}
}
