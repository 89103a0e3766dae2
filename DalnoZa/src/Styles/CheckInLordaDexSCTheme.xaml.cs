/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInLordaDexSCTheme : ResourceDictionary
    {
        public CheckInLordaDexSCTheme()
        {
			// Loads the XAML-declared resources; without it the dictionary stays empty.
			InitializeComponent();
        }
    }
}
