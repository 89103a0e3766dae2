/*
 * Runs a data sync while its view is shown and exposes the outcome for binding. On appearing it
 * subscribes to "SyncComplete" messages and starts the sync manager. A failed result raises
 * SyncError, and RetryCommand clears it and starts again. Any other result drops the subscription,
 * stores a UTC time five seconds ahead under "doNotSyncBefore" and raises SyncSuccess. NextCommand
 * then calls the callback handed in through Init.
 */
using System;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared
{
    public class ForegroundSyncViewModel : BaseViewModel
    {
        private readonly ISettingsService _settingsService;
        private readonly ISyncManager _syncManager;
        private Command _nextCommand;
        private bool _syncSuccess;
        private bool _syncError;
        private Command _retryCommand;
        /// <summary>
        /// Stays null until Init receives a non-null object with a callback; until then NextCommand
        /// does nothing.
        /// </summary>
        private Action _onComplete;

        public Command NextCommand
        {
            get => _nextCommand;
            private set
            {
                if (Equals(_nextCommand, value))
                {
                    return;
                }

                _nextCommand = value;
                OnPropertyChanged();
            }
        }

        public bool SyncSuccess
        {
            get => _syncSuccess;
            set
            {
                if (_syncSuccess == value)
                {
                    return;
                }

                _syncSuccess = value;
                OnPropertyChanged();
            }
        }

        public bool SyncError
        {
            get => _syncError;
            set
            {
                if (_syncError == value)
                {
                    return;
                }

                _syncError = value;
                OnPropertyChanged();
            }
        }

        public Command RetryCommand
        {
            get => _retryCommand;
            private set
            {
                if (Equals(_retryCommand, value))
                {
                    return;
                }

                _retryCommand = value;
                OnPropertyChanged();
            }
        }

        public ForegroundSyncViewModel(ISettingsService settingsService, ISyncManager syncManager)
        {
            _settingsService = settingsService;
            _syncManager = syncManager;
            NextCommand = new Command(OnNext);
            RetryCommand = new Command(OnRetry);
        }

        public void Init(InitObj initObj)
        {
            _onComplete = initObj?.OnComplete;
        }

        public override void OnViewAppearing()
        {
            // The handler runs on the synchronization context, so the flag changes it makes notify
            // bindings there. Subscribing before Start lets a result published during the run
            // reach the handler.
            MessageService.SubscribeOnSynchronizationContext<SyncManagerSyncResult>(this, "SyncComplete", OnSyncComplete);
            _syncManager.Start();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // After a success the handler has already unsubscribed, so this covers the failure or
            // still-running case.
            MessageService.Unsubscribe(this, "SyncComplete");
        }

        private void OnSyncComplete(SyncManagerSyncResult result)
        {
            // A failure keeps the subscription, so the result of a later retry still arrives.
            if (result == SyncManagerSyncResult.Failed)
            {
                SyncError = true;
            }
            else
            {
                MessageService.Unsubscribe(this, "SyncComplete");
                // A success at 10:00:00 UTC stores 10:00:05 UTC.
                _settingsService.SetDateTime("doNotSyncBefore", DateTime.UtcNow.AddSeconds(5));
                SyncSuccess = true;
            }
        }

        private void OnNext()
        {
            _onComplete?.Invoke();
        }

        private void OnRetry()
        {
            // Clearing the flag first takes the view out of its error state while the new run is
            // in progress.
            SyncError = false;
            _syncManager.Start();
        }

        public class InitObj
        {
            public Action OnComplete { get; set; }
        }
    }
}
