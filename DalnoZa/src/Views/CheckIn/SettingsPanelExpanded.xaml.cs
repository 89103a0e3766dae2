/*
 * Shows an expandable settings panel over a parent Grid: it slides up, fades in a scrim, and hides
 * itself fifteen seconds after it is shown. Show makes the panel span every row and column of the
 * parent, adds it as a child, animates it in, then starts a one-shot timer. Hide stops that timer,
 * animates the panel out, removes it from its parent and invokes OnHide. The _showing flag turns
 * repeated Show or Hide calls into no-ops. Show sends the "AutoResetPulse" message with true and
 * Hide sends it without; the printer and admin handlers hide the panel, send the true form again,
 * and push an admin password page modally.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Extensions;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Resources;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public partial class SettingsPanelExpanded : Grid
    {
        private const uint AnimateInDuration = 250;
        private const uint AnimateOutDuration = 200;
        
        /// <summary>
        /// A period of -1 ms equals Timeout.Infinite, so the timer fires once and never repeats.
        /// </summary>
        private static readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1.0);
        private static readonly TimeSpan FifteenSeconds = TimeSpan.FromSeconds(15.0);

        /// <summary>
        /// Hide moves the target down by its Height minus this value, so a 400-high target ends 370
        /// below its resting place.
        /// </summary>
        public const double TopBarHeight = 30.0;

        private Action _onHide;
        public Action OnHide { get { return _onHide; } set { 
            // Assigning the same delegate again raises no change notification.
            if (Equals(_onHide, value)) return; _onHide = value; 
            OnPropertyChanged("OnHide"); 
        } }
        
        private IMessageService _messageService;
        private Timer _timer;
        private bool _showing;
        
        public SettingsPanelExpanded()
        {
            InitializeComponent();
            
            _messageService = ServiceLocator.Current.Resolve<IMessageService>();
            VersionLabel.Text = Strings.About_VersionLabel + ": " + AppInfo.VersionString;
        }

        public async Task Show(Grid parent, bool animate = true)
        {
            // Guards against adding the panel to a parent a second time while it is already shown.
            if (_showing) return;
            _showing = true;
            
            StopAutoResetTimer();

            // With one row or none, the default span already covers the parent.
            if (parent.RowDefinitions.Count > 1)
            {
                SetRowSpan(this, parent.RowDefinitions.Count);
            }

            if (parent.ColumnDefinitions.Count > 1)
            {
                SetColumnSpan(this, parent.ColumnDefinitions.Count);
            }

            // Parks the target far off screen before it joins the tree, so it cannot appear at its
            // resting place before the animation's start position is set.
            AnimateTarget.TranslationY = 5000;
            
            parent.Children.Add(this);

            if (animate)
            {
                // Starts the slide from the collapsed offset, e.g. 370 for a 400-high target, then
                // waits 25 ms before making the target visible.
                AnimateTarget.TranslationY = AnimateTarget.Height - TopBarHeight;
                await Task.Delay(25);
                AnimateTarget.Opacity = 1;
                var translateTyTask = AnimateTarget.TranslateYTo(0, AnimateInDuration, Easing.CubicOut);
                var fadeTask = Scrim.FadeTo(1, AnimateInDuration, Easing.CubicOut);
                await Task.WhenAll(translateTyTask, fadeTask);
            }
            else
            {
                AnimateTarget.TranslationY = 0;
                AnimateTarget.Opacity = 1;
                Scrim.Opacity = 1;
            }
            
            // The fifteen seconds are counted from the end of the entry animation.
            StartTimer();
        }

        public async Task Hide(bool animate = true)
        {
            if (!_showing) return;
            _showing = false;
            
            StopTimer();
            RestartAutoResetTimer();

            if (animate)
            {
                var translateTyTask = AnimateTarget.TranslateYTo(AnimateTarget.Height - TopBarHeight, AnimateOutDuration, Easing.CubicIn);
                var fadeTask = Scrim.FadeTo(0, AnimateOutDuration, Easing.CubicIn);
                await Task.WhenAll(translateTyTask, fadeTask);
            }
            
            (Parent as Grid)?.Children.Remove(this);
            OnHide?.Invoke();
        }

        private void Collapse_Clicked(object sender, EventArgs e)
        {
            // Hide is started without being awaited.
            Hide();
        }

        private void StartTimer()
        {
            if (_timer != null) return;
            // Only one timer exists at a time; a second start keeps the existing deadline.
            _timer = new Timer(OnTimer, null, FifteenSeconds, RepeatDisabled);
        }
        
        private void StopTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }

        private void ResetTimer()
        {
            // Moves the deadline to fifteen seconds from now; does nothing when no timer is
            // running.
            _timer?.Change(FifteenSeconds, RepeatDisabled);
        }
        
        /// <summary>
        /// Runs on a timer thread, so Hide is marshalled to the main thread because it changes the
        /// UI.
        /// </summary>
        private void OnTimer(object state)
        {
            StopTimer();
            Device.BeginInvokeOnMainThread(() => Hide());
        }

        private void StopAutoResetTimer()
        {
            _messageService.Send("AutoResetPulse", true);
        }

        private void RestartAutoResetTimer()
        {
            _messageService.Send("AutoResetPulse");
        }
        
        private void PrinterSettings_Clicked(object sender, EventArgs e)
        {
            OpenPrinterSetupDialog();
        }

        private async Task OpenPrinterSetupDialog()
        {
            // Looked up before Hide, because Hide removes the panel from its parent and the Parent
            // chain would then end early.
            var navigationPage = GetNavigationPage();
            if (navigationPage == null) throw new Exception("Unable to get navigation page");
            
            await Hide();
            // Sent after Hide because Hide itself sends the message without true.
            StopAutoResetTimer();
            
            var adminPasswordPage = PageFactory.Create<AdminPasswordViewModel>(
                new AdminPasswordViewModel.InitObj()
                {
                    NextPageType = typeof(PrinterSettingsViewModel)
                });

            // The page is wrapped in an over-full-screen modal below, so any other page type or
            // modal style is rejected.
            if (!(adminPasswordPage is BaseView baseView) || baseView.ModalStyle != ModalStyle.OverFullScreen)
                throw new Exception("Unexpected page type");
            
            var overFullScreenModalPage = new OverFullScreenModalView(adminPasswordPage);
            
            var navigator = new OverFullScreenModalNavigator(overFullScreenModalPage);
            // Ties the password page's navigation to the modal wrapper, so its next step goes
            // through that wrapper.
            PageFactory.SetNavigator(adminPasswordPage, navigator);
            
            overFullScreenModalPage.BeforeAppearingAnimation();
            // Pushed without the built-in transition; the wrapper runs its own animation before
            // and after the push.
            await navigationPage.Navigation.PushModalAsync(overFullScreenModalPage, false);
            await overFullScreenModalPage.AppearingAnimation();
        }

        private void Admin_Clicked(object sender, EventArgs e)
        {
            OpenAdminPage();
        }

        private async Task OpenAdminPage()
        {
            // Same flow as the printer dialog, but the password page leads to the visitor approval
            // search.
            var navigationPage = GetNavigationPage();
            if (navigationPage == null) throw new Exception("Unable to get navigation page");
            
            await Hide();
            StopAutoResetTimer();
            
            var adminPasswordPage = PageFactory.Create<AdminPasswordViewModel>(
                new AdminPasswordViewModel.InitObj()
                {
                    NextPageType = typeof(VisitorApprovalSearchViewModel)
                });

            if (!(adminPasswordPage is BaseView baseView) || baseView.ModalStyle != ModalStyle.OverFullScreen)
                throw new Exception("Unexpected page type");
            
            var overFullScreenModalPage = new OverFullScreenModalView(adminPasswordPage);
            
            var navigator = new OverFullScreenModalNavigator(overFullScreenModalPage);
            PageFactory.SetNavigator(adminPasswordPage, navigator);
            
            overFullScreenModalPage.BeforeAppearingAnimation();
            await navigationPage.Navigation.PushModalAsync(overFullScreenModalPage, false);
            await overFullScreenModalPage.AppearingAnimation();
        }
        
        private NavigationPage GetNavigationPage()
        {
            // Walks up the Parent chain and returns the nearest NavigationPage, or null when the
            // panel is detached or has none above it.
            for (var element = Parent; element != null; element = element.Parent)
            {
                if (element is NavigationPage page) return page;
            }

            return null;
        }
    }
}
