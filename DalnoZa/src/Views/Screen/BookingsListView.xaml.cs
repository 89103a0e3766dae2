/*
 * Builds the bookings list screen from compiled XAML and, on phones only, puts the view and its
 * DialogLayout into a phone-specific visual state.
 */
using DalnoZa.Controls;
using DalnoZa.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Extensions;

namespace DalnoZa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingsListView : BaseView
    {
        public BookingsListView()
        {
            InitializeComponent();

            if (Device.Idiom == TargetIdiom.Phone)
            {
                // The state name is the enum text "Phone", so the XAML must define a visual state
                // with that exact name.
                var idiomState = TargetIdiom.Phone.ToString();

                VisualStateManager.GoToState(this, idiomState);
                VisualStateManager.GoToState(DialogLayout, idiomState);
            }
        }
    }
}
