/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSolmeTiaTheme : Xamarin.Forms.ResourceDictionary
    {
        public CheckInSolmeTiaTheme()
        {
            // Loads the XAML-declared resources into this dictionary on construction.
            InitializeComponent();
        }
    }
}
