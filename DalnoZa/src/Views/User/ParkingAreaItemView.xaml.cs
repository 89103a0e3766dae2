using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ParkingAreaItemView : Grid
    {
        public ParkingAreaItemView()
        {
            // The header of a parking area's spaces; its label binds to Name.
            InitializeComponent();
        }
    }
}
