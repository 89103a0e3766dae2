/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInBravoRoTheme : ResourceDictionary {
        public CheckInBravoRoTheme() {
            // Loads the dictionary's entries from its paired XAML markup.
            InitializeComponent();
        }
    }
}
