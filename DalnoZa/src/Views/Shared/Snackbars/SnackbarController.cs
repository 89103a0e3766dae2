/*
 * Shows snackbar bars inside a host Grid when "ShowSnackbar" messages arrive through the message
 * service. The subscription follows the view's lifetime, so OnViewAppearing and OnViewDisappearing
 * are meant to be called in pairs. Each message is routed by its kind to a builder. The builder
 * creates a bar, gives it a callback that removes that bar from the host, and passes it to
 * ShowSnackbar. ShowSnackbar places the bar in the grid, hides whichever bar is last among the
 * host's children, then adds and shows the new one. Some kinds chain two short bars, and their
 * task completes only when the second bar's callback runs.
 */
using DalnoZa.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Snackbars
{
    public class SnackbarController
    {
        public static SnackbarAnimation Animation { get; set; } = SnackbarAnimation.FromTop;
        public static Thickness Padding { get; set; } = new Thickness(0, 6);

        private readonly IMessageService _messageService;
        private readonly Grid _host;
        /// <summary>
        /// Each optional cell value is applied to a bar only when set; null leaves that bar's own
        /// Grid placement untouched.
        /// </summary>
        private readonly int? _row;
        private readonly int? _rowSpan;
        private readonly int? _column;
        private readonly int? _columnSpan;
        /// <summary>
        /// When set, this is a display time in seconds that replaces the IntervalMs of every
        /// SimpleMessageSnackbar, including the short interval given to chained bars.
        /// </summary>
        private readonly int? _durationInSeconds;

        public SnackbarController(Grid host, int? row = null, int? rowSpan = null, int?  column = null, int? columnSpan = null, int? durationInSeconds = null)
        {
            _durationInSeconds = durationInSeconds;
            _host = host;
            _row = row;
            _rowSpan = rowSpan;
            _column = column;
            _columnSpan = columnSpan;

            // An IMessageService must be registered with the service locator before any controller
            // is constructed.
            _messageService = ServiceLocator.Current.Resolve<IMessageService>();
        }

        public void OnViewAppearing()
        {
            // Payloads reach OnShowSnackbar through a synchronization-context subscription keyed
            // by this instance and the "ShowSnackbar" name, which is the same key
            // OnViewDisappearing removes.
            _messageService.SubscribeOnSynchronizationContext<ShowSnackbarPayload>(this, "ShowSnackbar", payload => OnShowSnackbar(payload));
        }

        public void OnViewDisappearing()
        {
            _messageService.Unsubscribe(this, "ShowSnackbar");
        }

        private ISnackbar GetShowingSnackbar()
        {
            // This relies on ShowSnackbar adding each bar as the host's last child; if the last
            // child is any other view, the method reports that no bar is showing.
            return _host.Children.LastOrDefault() as ISnackbar;
        }

        private Task OnShowSnackbar(ShowSnackbarPayload payload)
        {
            // An unknown id falls through to an already completed task, so nothing is shown.
            switch(payload.SnackbarId)
            {
                case ShowSnackbarPayload.Generic:
                    // A direct cast: a non-string State throws InvalidCastException, while null
                    // passes through as a null message.
                    var str = (string)payload.State;
                    return ShowGenericSnackbar(str);

                case ShowSnackbarPayload.AutoResetCountdown:
                    // An unboxing cast: State must be a boxed int, and null or any other type
                    // throws.
                    var countdown = (int)payload.State;
                    return ShowAutoResetWarningSnackbar(countdown);

                case ShowSnackbarPayload.NfcRegisterRejected:
                    return ShowNfcRegisterRejectedSnackbar();

                case ShowSnackbarPayload.NfcDisabled:
                    return ShowNfcDisabledSnackbar();

                case ShowSnackbarPayload.NfcSignInError:
                    return ShowNfcSignInErrorSnackbar();

                case ShowSnackbarPayload.NfcSignInRejected:
                    // The as-casts in these cases turn a missing or non-string State into null
                    // instead of throwing.
                    var signInRejectedUserName = payload.State as string;
                    return ShowNfcSignInRejectedSnackbar(signInRejectedUserName);

                case ShowSnackbarPayload.NfcSigningIn:
                    return ShowNfcSigningInSnackbar();

                case ShowSnackbarPayload.NfcSignedIn:
                    var signInUserName = payload.State as string;
                    return ShowNfcSignedInSnackbar(signInUserName);

                case ShowSnackbarPayload.NfcSignedOut:
                    var signOutUserName = payload.State as string;
                    return ShowNfcSignedOutSnackbar(signOutUserName);

                case ShowSnackbarPayload.NfcUnknownTagId:
                    var tagId = payload.State as string;
                    return ShowNfcUnknownTagIdSnackbar(tagId);

                case ShowSnackbarPayload.ScreenGeneralError:
                    return ShowScreenGeneralErrorSnackbar();
            }

            return Task.CompletedTask;
        }

        private Task ShowGenericSnackbar(string message)
        {
            var snackbar = new SimpleMessageSnackbar();
            // The callback captures this particular bar, so only it is removed from the host, not
            // whichever bar happens to be on top.
            snackbar.Initialize(message, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowAutoResetWarningSnackbar(int countdownSecs)
        {
            var snackbar = new AutoResetCountdownSnackbar();
            snackbar.Initialize(countdownSecs, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowNfcDisabledSnackbar()
        {
            var message = Resources.Strings.NfcDisabledSnackbar;
            var snackbar = new SimpleMessageSnackbar();
            snackbar.Initialize(message, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowNfcSignInErrorSnackbar()
        {
            var message = Resources.Strings.NfcSignInErrorSnackbar;
            var snackbar = new SimpleMessageSnackbar();
            snackbar.Initialize(message, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowNfcRegisterRejectedSnackbar()
        {
            // This task is completed only by snackbar2's callback, so the caller's task spans both
            // bars.
            var tcs = new TaskCompletionSource<bool>();
            var message1 = Resources.Strings.NfcRegisterRejectedSnackbar1;
            var snackbar1 = new SimpleMessageSnackbar { IntervalMs = SnackbarConstants.ShortIntervalMs };
            var message2 = Resources.Strings.NfcRegisterRejectedSnackbar2;
            var snackbar2 = new SimpleMessageSnackbar { IntervalMs = SnackbarConstants.ShortIntervalMs };

            // The second bar is shown from the first bar's callback; the task that ShowSnackbar
            // returns for snackbar2 is discarded.
            snackbar1.Initialize(message1, () =>
            {
                _host.Children.Remove(snackbar1);
                ShowSnackbar(snackbar2);
            });
            snackbar2.Initialize(message2, () =>
            {
                _host.Children.Remove(snackbar2);
                tcs.SetResult(true);
            });

            // The first bar's own task is not returned; callers wait on tcs instead.
            ShowSnackbar(snackbar1);

            return tcs.Task;
        }

        private Task ShowNfcSignInRejectedSnackbar(string userName)
        {
            var tcs = new TaskCompletionSource<bool>();
            // string.Format renders a null userName as an empty string in that slot.
            var message1 = string.Format(Resources.Strings.NfcSignInRejectedSnackbar1_FormatString, userName);
            var snackbar1 = new SimpleMessageSnackbar { IntervalMs = SnackbarConstants.ShortIntervalMs };
            var message2 = Resources.Strings.NfcSignInRejectedSnackbar2;
            var snackbar2 = new SimpleMessageSnackbar { IntervalMs = SnackbarConstants.ShortIntervalMs };

            snackbar1.Initialize(message1, () =>
            {
                _host.Children.Remove(snackbar1);
                ShowSnackbar(snackbar2);
            });
            snackbar2.Initialize(message2, () =>
            {
                _host.Children.Remove(snackbar2);
                tcs.SetResult(true);
            });

            ShowSnackbar(snackbar1);

            return tcs.Task;
        }

        private Task ShowNfcSigningInSnackbar()
        {
            var message = Resources.Strings.NfcSigningInSnackbar;
            var snackbar = new SimpleMessageSnackbar();
            snackbar.Initialize(message, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowNfcSignedInSnackbar(string userName)
        {
            // A null name likewise leaves an empty slot in the message.
            var message = string.Format(Resources.Strings.NfcSignedInSnackbar_FormatString, userName);
            var snackbar = new SimpleMessageSnackbar();
            snackbar.Initialize(message, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowNfcSignedOutSnackbar(string userName)
        {
            var message = string.Format(Resources.Strings.NfcSignedOutSnackbar_FormatString, userName);
            var snackbar = new SimpleMessageSnackbar();
            snackbar.Initialize(message, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowNfcUnknownTagIdSnackbar(string nfcTagId)
        {
            var snackbar = new UnknownNfcUserSnackbar();
            // This bar receives the raw tag id rather than a prepared message, and a null id is
            // passed on unchanged.
            snackbar.Initialize(nfcTagId, () => _host.Children.Remove(snackbar));
            return ShowSnackbar(snackbar);
        }

        private Task ShowScreenGeneralErrorSnackbar()
        {
            // This is the same two-bar sequence as the NFC rejection cases, with both texts taken
            // directly from resources.
            var tcs = new TaskCompletionSource<bool>();

            var snackbar1 = new SimpleMessageSnackbar { IntervalMs = SnackbarConstants.ShortIntervalMs };
            var snackbar2 = new SimpleMessageSnackbar { IntervalMs = SnackbarConstants.ShortIntervalMs };

            snackbar1.Initialize(Resources.Strings.Screen_GeneralErrorSnackbar1, () =>
            {
                _host.Children.Remove(snackbar1);
                ShowSnackbar(snackbar2);
            });

            snackbar2.Initialize(Resources.Strings.Screen_GeneralErrorSnackbar2, () =>
            {
                _host.Children.Remove(snackbar2);
                tcs.SetResult(true);
            });

            ShowSnackbar(snackbar1);

            return tcs.Task;
        }

        private async Task ShowSnackbar(ISnackbar snackbar)
        {
            // Bars must be Grid views so they can be placed in the host's cells; any other
            // ISnackbar throws ArgumentException before the host is changed.
            if (!(snackbar is Grid grid))
            {
                throw new ArgumentException();
            }

            // Placement is set before the bar is added. For example, a controller built with row 2
            // and no rowSpan sets only Grid.Row to 2.
            if (_row.HasValue)
            {
                Grid.SetRow(grid, _row.Value);
            }
            if (_rowSpan.HasValue)
            {
                Grid.SetRowSpan(grid, _rowSpan.Value);
            }
            if(_column.HasValue)
            {
                Grid.SetColumn(grid, _column.Value);
            }
            if (_columnSpan.HasValue)
            {
                Grid.SetColumnSpan(grid, _columnSpan.Value);
            }

            // A given duration applies to the plain message bars.
            if (_durationInSeconds.HasValue && snackbar is SimpleMessageSnackbar simple)
            {
                // For example, a durationInSeconds of 5 sets IntervalMs to 5000, which also
                // replaces ShortIntervalMs on chained bars.
                simple.IntervalMs = _durationInSeconds.Value * 1000;
            }

            // This is read before the new bar is added, so it finds the previous bar rather than
            // this one.
            var snackbarInProgress = GetShowingSnackbar();
            if (snackbarInProgress != null)
            {
                // The new bar is added only after the previous bar's Hide task has finished.
                await snackbarInProgress.Hide(false);
            }

            // The bar is added last so that GetShowingSnackbar treats it as the current bar on the
            // next request.
            _host.Children.Add(grid);
            await snackbar.Show(animate: true);
        }
    }
}
