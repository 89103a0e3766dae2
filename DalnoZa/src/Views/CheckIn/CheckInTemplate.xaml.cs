/*
 * A Xamarin.Forms control template whose content is defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInTemplate : ControlTemplate
    {
        public CheckInTemplate()
        {
            // Loads the template's content from its paired XAML markup.
            InitializeComponent();
        }
    }
}
