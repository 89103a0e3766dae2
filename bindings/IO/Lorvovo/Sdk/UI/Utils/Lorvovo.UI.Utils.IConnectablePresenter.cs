namespace IO.Lorvovo.Sdk.UI.Utils
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils']/interface[@name='ConnectablePresenter']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/utils/ConnectablePresenter", "", "IO.Lorvovo.Sdk.UI.Utils.IConnectablePresenterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"View extends io.lorvovo.sdk.ui.utils.StatelessView<?>"})]
	public interface IConnectablePresenter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils']/interface[@name='ConnectablePresenter']/method[@name='back' and count(parameter)=0]"
		[global::Android.Runtime.Register ("back", "()Z", "GetBackHandler:IO.Lorvovo.Sdk.UI.Utils.IConnectablePresenterInvoker, Lorvovo.SDK.UI.Base")]
		bool Back ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils']/interface[@name='ConnectablePresenter']/method[@name='pause' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler:IO.Lorvovo.Sdk.UI.Utils.IConnectablePresenterInvoker, Lorvovo.SDK.UI.Base")]
		void Pause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils']/interface[@name='ConnectablePresenter']/method[@name='resume' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.utils.StatelessView']]"
		[global::Android.Runtime.Register ("resume", "(Lio/lorvovo/sdk/ui/utils/StatelessView;)V", "GetResume_Lio_lorvovo_sdk_ui_utils_StatelessView_Handler:IO.Lorvovo.Sdk.UI.Utils.IConnectablePresenterInvoker, Lorvovo.SDK.UI.Base")]
		void Resume (global::Java.Lang.Object p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils']/interface[@name='StatelessView']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/utils/StatelessView", "", "IO.Lorvovo.Sdk.UI.Utils.IStatelessViewInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"State"})]
	public interface IStatelessView : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils']/interface[@name='StatelessView']/method[@name='updateState' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("updateState", "(Ljava/lang/Object;)V", "GetUpdateState_Ljava_lang_Object_Handler:IO.Lorvovo.Sdk.UI.Utils.IStatelessViewInvoker, Lorvovo.SDK.UI.Base")]
		void UpdateState (global::Java.Lang.Object p0);
	}

}
