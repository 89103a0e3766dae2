/*
 * Grid-derived view whose children are declared in its paired XAML file.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public partial class HomeBookingItemView : Grid
    {
        public HomeBookingItemView()
        {
            // Builds those XAML-declared children, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
