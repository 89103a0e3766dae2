/*
 * Code-behind for a XAML-compiled partial class, whose constructor builds the contents its markup
 * declares.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInNexusTheme
    {
        public CheckInNexusTheme()
        {
            InitializeComponent();
        }
    }
}
