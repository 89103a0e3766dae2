/*
 * Grid-based view whose layout comes entirely from its compiled XAML, adding no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeUpcomingBookingsItemView : Grid
    {
        public HomeUpcomingBookingsItemView()
        {
            // Builds the elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
