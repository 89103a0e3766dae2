using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    /// <summary>
    /// Style overrides for the Wilmslow office
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInLanvivikWilmslowTheme : ResourceDictionary
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CheckInLanvivikWilmslowTheme()
        {
            // Loads the XAML, whose keys override same-named keys from the merged base theme.
            InitializeComponent();
        }
    }
}
