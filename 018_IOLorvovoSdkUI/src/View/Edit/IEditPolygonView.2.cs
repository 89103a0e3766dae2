using System.Collections.Generic;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView']"
	[Register ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView", "", "IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewInvoker")]
	public interface IEditPolygonView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView {
		/// <summary>
		/// The JNI return type is java.util.List, so the points come back through a marshalled list
		/// of PointF. Copy them before the view changes if a stable snapshot is needed.
		/// </summary>
		global::System.Collections.Generic.IList<global::Android.Graphics.PointF> Polygon {
			[Register ("getPolygon", "()Ljava/util/List;", "GetGetPolygonHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewInvoker, IxroDex.UI")]
			get;
		}
		/// <summary>
		/// The JNI signature names the nested Java type IEditPolygonView$Listener. The C# parameter
		/// type must stay mapped to that Java interface for the call to resolve.
		/// </summary>
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/edit/IEditPolygonView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListener listener);
	}
}
