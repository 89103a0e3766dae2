/*
 * Code-behind for a Grid-based list group view whose constructor only loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa;

namespace DalnoZa.Views.Shared.Lists
{
    public partial class ListGroupView : global::Xamarin.Forms.Grid
    {
        public ListGroupView()
        {
            InitializeComponent();
        }
    }
}
