/*
 * Code-behind for a compiled XAML check-in view derived from CheckInTemplatedView; it only loads
 * its markup.
 */
using DalnoZa.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInQrPromptView : CheckInTemplatedView
    {
        public CheckInQrPromptView()
        {
            // Builds the elements declared in the XAML.
            InitializeComponent();
        }
    }
}
