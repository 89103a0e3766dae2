/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInLordaDexSEPTheme : ResourceDictionary
    {
        public CheckInLordaDexSEPTheme()
        {
			// Fills this dictionary with the resources declared in its XAML.
			InitializeComponent();
        }
    }
}
