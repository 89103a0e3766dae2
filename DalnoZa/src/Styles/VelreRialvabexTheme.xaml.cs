/*
 * Code-behind for a XAML-compiled partial class, whose constructor fills it from the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRialvabexTheme
    {
        public VelreRialvabexTheme()
        {
            InitializeComponent();
        }
    }
}
