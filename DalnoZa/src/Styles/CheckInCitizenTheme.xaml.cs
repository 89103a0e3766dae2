/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInCitizenTheme : Xamarin.Forms.ResourceDictionary
    {
        public CheckInCitizenTheme()
        {
            // Populates the dictionary with the resources declared in XAML.
            InitializeComponent();
        }
    }
}
