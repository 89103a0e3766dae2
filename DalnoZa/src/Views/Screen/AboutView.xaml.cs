/*
 * Builds the about screen from compiled XAML and, on phones only, switches the page and its dialog
 * layout into a phone-specific visual state.
 */
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutView : BaseView
    {
        public AboutView()
        {
            // Must run first, since it creates DialogLayout, which is used below.
            InitializeComponent();

            if (Device.Idiom == TargetIdiom.Phone)
            {
                // The state name is the idiom's enum name, so the XAML visual states must use that
                // name.
                VisualStateManager.GoToState(this, TargetIdiom.Phone.ToString());
                VisualStateManager.GoToState(DialogLayout, TargetIdiom.Phone.ToString());
            }            
        }       
    }
}
