using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    /// <summary>
    /// The notice shown on Android in place of the legacy check-in design; its only action signs
    /// the device out.
    /// </summary>
    public class AndroidNotAvailableViewModel : BaseViewModel
    {
        public ICommand LogoutCommand { get; }

        public AndroidNotAvailableViewModel()
        {
            LogoutCommand = new Command(OnLogout);
        }

        private void OnLogout()
        {
            var command = ServiceLocator.Current.Resolve<ILogoutCommand>();
            command.IsUserInitiated = true;
            command.Execute();
        }
    }
}
