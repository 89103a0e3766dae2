/*
 * Code-behind for a list row laid out as a Grid, loading its XAML compiled at build time.
 */
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Lists
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ListItemView : Grid
	{
		public ListItemView ()
		{
			InitializeComponent ();
		}
	}
}
