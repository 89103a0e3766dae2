/*
 * Code-behind for a Grid subclass whose contents are defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
	public partial class BookRoomSelectorItemView : Grid
	{
		public BookRoomSelectorItemView()
		{
			// Builds the XAML-declared children; they're unavailable before this call.
			InitializeComponent();
		}
	}
}
