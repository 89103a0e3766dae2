/*
 * Code-behind for a Grid-based row view that loads its markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Lists
{
    public partial class ListColorView : Grid
    {
        public ListColorView() => InitializeComponent();


    }
}
