/*
 * Compiled XAML resource dictionary whose constructor loads its resources through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInTelviVexTheme : ResourceDictionary
    {
        public CheckInTelviVexTheme()
        {
            InitializeComponent();
        }
    }
}
