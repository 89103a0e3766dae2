/*
 * Resource dictionary loaded from its paired XAML, compiled at build time.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSollaRexSouthPlazaTheme : ResourceDictionary {
        public CheckInSollaRexSouthPlazaTheme() {
            // Loads the declared resources into this dictionary.
            InitializeComponent();
        }
    }
}
