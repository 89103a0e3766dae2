using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    /// <summary>
    /// Style overrides for the Reading office
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInLanvivikReadingTheme : ResourceDictionary
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CheckInLanvivikReadingTheme()
        {
            // Loads the XAML, whose keys override same-named keys from the merged base theme.
            InitializeComponent();
        }
    }
}
