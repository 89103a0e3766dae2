/*
 * Backs a Xamarin.Forms resource dictionary whose entries are declared in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRiaSanFranciscoTheme : ResourceDictionary
    {
        public VelreRiaSanFranciscoTheme()
        {
            // Loads those XAML entries into this dictionary.
            InitializeComponent();
        }
    }
}
