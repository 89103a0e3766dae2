/*
 * Resource dictionary filled from its companion XAML, which is compiled at build time rather than
 * parsed at runtime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class CheckInLanvivikLondonTheme : ResourceDictionary
    {
        public CheckInLanvivikLondonTheme()
        {
            // Without this call, the dictionary stays empty.
            InitializeComponent();
        }
    }
}
