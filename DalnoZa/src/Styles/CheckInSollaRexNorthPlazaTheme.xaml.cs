/*
 * Resource dictionary whose entries come from its compiled XAML.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSollaRexNorthPlazaTheme : ResourceDictionary {
        public CheckInSollaRexNorthPlazaTheme() {
            // Populates the dictionary from the XAML; it holds no entries until then.
            InitializeComponent();
        }
    }
}
