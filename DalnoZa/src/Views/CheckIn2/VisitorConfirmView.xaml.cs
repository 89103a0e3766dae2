/*
 * Check-in view built from XAML that is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitorConfirmView : CheckInTemplatedView
    {
        public VisitorConfirmView()
        {
            // Creates the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
