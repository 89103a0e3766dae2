/*
 * Code-behind for the provisioning code help page. It only loads its compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProvisioningCodeHelpView : BaseView
    {
        public ProvisioningCodeHelpView()
        {
            InitializeComponent();
        }
    }
}
