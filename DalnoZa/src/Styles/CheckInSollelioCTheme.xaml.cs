/*
 * Code-behind for a resource dictionary loaded from its compiled XAML when constructed.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSollelioCTheme : ResourceDictionary
    {
        public CheckInSollelioCTheme()
        {
            // Loads the XAML resources here, so lookups against this dictionary can succeed.
            InitializeComponent();
        }
    }
}
