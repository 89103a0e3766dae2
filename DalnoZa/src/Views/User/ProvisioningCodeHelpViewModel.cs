/*
 * View model that adds no state or behaviour beyond BaseViewModel.
 */
namespace DalnoZa.Views.User
{
    public class ProvisioningCodeHelpViewModel : BaseViewModel
    {
        public ProvisioningCodeHelpViewModel()
        {
        }
    }
}
