/*
 * A Grid-based view whose content is built entirely from its compiled XAML, adding no code-behind
 * logic.
 */
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeNoBookingsItemView : Grid
    {
        public HomeNoBookingsItemView ()
        {
            // Builds the XAML-declared children; named XAML elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
