/*
 * Backs a Xamarin.Forms resource dictionary whose entries are declared in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRiaStPaulTheme : ResourceDictionary
    {
        public VelreRiaStPaulTheme()
        {
            // Loads those XAML entries into this dictionary.
            InitializeComponent();
        }
    }
}
