/*
 * Code-behind for a Grid-based spacer view whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Lists
{
	public partial class ListSpaceView : Grid
	{
		public ListSpaceView()
		{
			InitializeComponent();
		}
	}
}
