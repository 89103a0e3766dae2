/*
 * Code-behind for a Grid whose layout comes from its XAML, compiled at build time by the attribute
 * below.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ParkingSpaceItemView : Grid
    {
        public ParkingSpaceItemView()
        {
            // Builds the children declared in the XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
