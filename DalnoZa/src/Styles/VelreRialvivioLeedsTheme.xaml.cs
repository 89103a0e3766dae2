/*
 * Resource dictionary whose styles and values come from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class CheckInLanvivikLeedsTheme : ResourceDictionary
    {
        public CheckInLanvivikLeedsTheme()
        {
            // Loads the XAML-declared entries into this dictionary.
            InitializeComponent();
        }
    }
}
