/*
 * Resource dictionary whose entries are declared in its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInDefaultTheme : ResourceDictionary {
        public CheckInDefaultTheme() {
            InitializeComponent();
        }
    }
}
