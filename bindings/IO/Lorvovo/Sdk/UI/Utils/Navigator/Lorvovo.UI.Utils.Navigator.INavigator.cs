using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.Utils.Navigator
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils.navigator']/interface[@name='Navigator']"
	[Register ("io/lorvovo/sdk/ui/utils/navigator/Navigator", "", "IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigatorInvoker")]
	public interface INavigator : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils.navigator']/interface[@name='Navigator']/method[@name='navigate' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("navigate", "(Ljava/lang/Object;)V", "GetNavigate_Ljava_lang_Object_Handler:IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigatorInvoker, Lorvovo.SDK.UI.Base")]
		void Navigate (global::Java.Lang.Object p0);
	}

}
