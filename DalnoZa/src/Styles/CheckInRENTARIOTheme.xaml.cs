/*
 * Code-behind whose constructor builds this partial class's content from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInRENTARIOTheme
    {
        public CheckInRENTARIOTheme()
        {
            InitializeComponent();
        }
    }
}
