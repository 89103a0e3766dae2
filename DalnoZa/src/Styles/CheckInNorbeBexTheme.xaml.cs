/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInNorbeBexTheme : ResourceDictionary {
        
        public CheckInNorbeBexTheme() {
            // Populates the dictionary from its XAML; skipping this leaves no resources.
            this.InitializeComponent();
        }
    }
}
