/*
 * Code-behind for a resource dictionary declared in XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInMimeVikTheme : ResourceDictionary {
        
        public CheckInMimeVikTheme() {
            // Loads the XAML entries into this dictionary; without it, the dictionary stays empty.
            this.InitializeComponent();
        }
    }
}
