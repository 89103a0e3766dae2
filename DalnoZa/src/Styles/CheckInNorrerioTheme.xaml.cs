/*
 * Code-behind that compiles its XAML resource dictionary at build time rather than runtime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInNorrerioTheme : ResourceDictionary {
        
        public CheckInNorrerioTheme() {
            // Adds the entries declared in XAML; until then, lookups find nothing.
            this.InitializeComponent();
        }
    }
}
