/*
 * Resource dictionary filled from its build-compiled XAML file.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSollaRex90WhitfieldTheme : ResourceDictionary {
        public CheckInSollaRex90WhitfieldTheme() {
            // Adds the entries declared in the XAML; before this call the dictionary is empty.
            InitializeComponent();
        }
    }
}
