/*
 * Code-behind of the visitor approval search page; it only loads its XAML.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VisitorApprovalSearchView : BaseView
	{
		public VisitorApprovalSearchView()
		{
			InitializeComponent();
		}
	}
}
