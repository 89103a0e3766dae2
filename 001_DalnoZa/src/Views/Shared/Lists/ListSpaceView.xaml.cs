using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Lists
{
	[XamlFilePath("Views/Shared/Lists/ListSpaceView.xaml")]
	public partial class ListSpaceView : Grid
	{
		/// <summary>
		/// A blank white row whose height is bound to ListSpaceViewModel.Height.
		/// </summary>
		public ListSpaceView()
		{
			InitializeComponent();
		}
	}
}
