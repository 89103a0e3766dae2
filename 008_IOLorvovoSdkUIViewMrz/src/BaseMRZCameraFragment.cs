using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using System;

namespace IO.Lorvovo.Sdk.UI.View.Mrz
{
	public partial class BaseMRZCameraFragment
	{
		/// <summary>
		/// Virtual and registered with a connector, so Java calls to getNavigator reach a managed
		/// override through n_GetNavigator.
		/// </summary>
		[global::Android.Runtime.Register("getNavigator", "()Lio/lorvovo/sdk/ui/utils/navigator/Navigator;", "GetGetNavigatorHandler")]
		public virtual IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigator Navigator
		{
			get
			{
				const string __id = "getNavigator.()Lio/lorvovo/sdk/ui/utils/navigator/Navigator;";
				try
				{
					Java.Interop.JniObjectReference native__this = ((Java.Interop.IJavaPeerable)this).PeerReference;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
					return global::Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.UI.Utils.Navigator.INavigator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Keeps this peer reachable until the Java call returns, so its handle cannot
					// be collected mid-call.
					global::System.GC.KeepAlive(this);
				}
			}
		}
	}
}
