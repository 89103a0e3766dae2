/*
 * Xamarin.Forms view whose layout comes from XAML compiled at build time.
 */
using DalnoZa.Resources;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookRoomFloorplanAreaSelectorView : BaseView
	{
		public BookRoomFloorplanAreaSelectorView ()
		{
			// Builds the XAML elements; named fields stay null until this runs.
			InitializeComponent ();
		}
	}
}
