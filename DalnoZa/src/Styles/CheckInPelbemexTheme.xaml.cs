/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPelbemexTheme : Xamarin.Forms.ResourceDictionary
    {
        public CheckInPelbemexTheme()
        {
            // Fills this dictionary from its XAML before anyone uses it.
            InitializeComponent();
        }
    }
}
