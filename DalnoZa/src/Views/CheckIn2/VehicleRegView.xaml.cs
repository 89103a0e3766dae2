/*
 * Code-behind for the vehicle registration step; it only loads the compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleRegView : CheckInTemplatedView
    {
        public VehicleRegView()
        {
            InitializeComponent();
        }
    }
}
