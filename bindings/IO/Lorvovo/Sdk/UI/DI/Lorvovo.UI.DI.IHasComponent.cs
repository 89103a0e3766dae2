/*
 * Binds a generic Java interface with one getter; the Java type parameter C is erased, so the
 * component is returned as Java.Lang.Object and callers must cast it.
 */
namespace IO.Lorvovo.Sdk.UI.DI
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.di']/interface[@name='HasComponent']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/di/HasComponent", "", "IO.Lorvovo.Sdk.UI.DI.IHasComponentInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"C"})]
	public interface IHasComponent : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.di']/interface[@name='HasComponent']/method[@name='getComponent' and count(parameter)=0]"
		global::Java.Lang.Object Component {
			// Java calls a managed implementation through the handler named here, so it must keep
			// matching the invoker type and assembly.
			[global::Android.Runtime.Register ("getComponent", "()Ljava/lang/Object;", "GetGetComponentHandler:IO.Lorvovo.Sdk.UI.DI.IHasComponentInvoker, Lorvovo.SDK.UI.Base")]
			get;
		}
	}

}
