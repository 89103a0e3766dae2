/*
 * Grid-based view whose children are declared in XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Screen
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingsItemView : Grid
    {
        public BookingsItemView()
        {
            // Builds the XAML-declared children; without this call the grid stays empty.
            InitializeComponent();
        }
    }
}
