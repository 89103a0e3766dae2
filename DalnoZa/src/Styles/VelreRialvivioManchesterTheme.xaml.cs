/*
 * Resource dictionary backed by precompiled XAML markup; creating an instance fills it with the
 * markup's declared entries.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class CheckInLanvivikManchesterTheme : ResourceDictionary
    {
        public CheckInLanvivikManchesterTheme()
        {
            // Generated loader that reads the companion XAML into this dictionary.
            InitializeComponent();
        }
    }
}
