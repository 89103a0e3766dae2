using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    /// <summary>
    /// Style overrides for the Peterborough office
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInLanvivikPeterboroughTheme : ResourceDictionary
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CheckInLanvivikPeterboroughTheme()
        {
            // Loads the XAML, whose keys override same-named keys from the merged base theme.
            InitializeComponent();
        }
    }
}
