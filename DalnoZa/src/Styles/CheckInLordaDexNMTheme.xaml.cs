/*
 * Code-behind whose constructor builds this partial class from its XAML, compiled ahead of time.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInLordaDexNMTheme
    {
        public CheckInLordaDexNMTheme()
        {
			InitializeComponent();
        }
    }
}
