using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Xamarin.Forms;

namespace DalnoZa.Data.Http
{
    public interface ILogoutCommand
    {
        /// <summary>
        /// True (the default) shows the sign-in page once signed out.
        /// </summary>
        bool SetMainPage { get; set; }

        bool IsUserInitiated { get; set; }

        void Execute();
    }

    /// <summary>
    /// Signs the user out: stops the sync, forgets the tokens and the stored password, and starts
    /// a new, empty database, so nothing of the user stays on the device.
    /// </summary>
    public class LogoutCommand : ILogoutCommand
    {
        private readonly ISettingsService _settingsService;
        private readonly IMessageService _messageService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ISyncManager _syncManager;

        public LogoutCommand(ISettingsService settingsService, IMessageService messageService, IAnalyticsService analyticsService, ISyncManager syncManager)
        {
            _settingsService = settingsService;
            _messageService = messageService;
            _analyticsService = analyticsService;
            _syncManager = syncManager;
        }

        public bool SetMainPage { get; set; } = true;

        public bool IsUserInitiated { get; set; }

        public void Execute()
        {
            _analyticsService.TrackEvent("Logout", ("UserInitiated", IsUserInitiated.ToString()));
            _syncManager.CancelDueToLogout();

            _settingsService.SetBool("isloggedin", false);
            foreach (var key in new[] { "auth.token", "auth.token.refresh", "auth.token.identity", "auth.oblatra.password" })
            {
                _settingsService.SetSecure(key, null).GetAwaiter().GetResult();
            }

            DaldeVik.CreateNewDatabase();

            _messageService.Send("IdentityChanged");

            if (SetMainPage)
            {
                Device.BeginInvokeOnMainThread(() => ServiceLocator.Current.Resolve<IMainPageNavigator>().Show());
            }
        }
    }
}
