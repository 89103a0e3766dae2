/*
 * Code-behind for a second resource dictionary, also compiled from XAML at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSybeNexTheme : ResourceDictionary {
        public CheckInSybeNexTheme() {
            // Fills this dictionary from its own XAML.
            InitializeComponent();
        }
    }
}
