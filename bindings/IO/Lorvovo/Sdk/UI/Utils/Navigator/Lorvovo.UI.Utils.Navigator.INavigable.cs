using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.Utils.Navigator
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils.navigator']/interface[@name='Navigable']"
	[Register ("io/lorvovo/sdk/ui/utils/navigator/Navigable", "", "IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigableInvoker")]
	public interface INavigable : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils.navigator']/interface[@name='Navigable']/method[@name='getNavigator' and count(parameter)=0]"
		INavigator Navigator {
			// Java reaches a managed implementation through the named handler, so renaming the
			// invoker type or the Lorvovo.SDK.UI.Base assembly breaks that call.
			[Register ("getNavigator", "()Lio/lorvovo/sdk/ui/utils/navigator/Navigator;", "GetGetNavigatorHandler:IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigableInvoker, Lorvovo.SDK.UI.Base")]
			get;
		}
	}

}
