/*
 * Backs a resource dictionary whose contents live in paired XAML compiled into the assembly.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInValtaVioTheme : ResourceDictionary
    {
        public CheckInValtaVioTheme()
        {
            // Fills the dictionary from XAML; omitting it leaves no resources.
            InitializeComponent();
        }
    }
}
