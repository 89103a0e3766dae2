/*
 * Grid-based Xamarin.Forms view that loads its layout from its paired XAML markup when
 * constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User {
    public partial class HomeAssignedItemView : Grid {
        public HomeAssignedItemView() => InitializeComponent();
    }
}
