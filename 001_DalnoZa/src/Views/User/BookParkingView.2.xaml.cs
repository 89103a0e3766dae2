using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Views;
using DalnoZa.CoreServices;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookParkingView
    {
        bool IsViewingBookingModel = false;

        public BookParkingView()
        {
            // Named controls such as StartTimeSpinner stay null until this runs.
            InitializeComponent();
            // Identifies this page to BaseView as the parking booking view.
            ViewIDType = CoreMethods.ViewIDType.BookParking;
        }
    }
}
