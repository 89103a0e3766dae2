/*
 * Enables NFC foreground dispatch for the activity while it is in front and the app mode is Scan
 * or Activate. It publishes the hex ID of each scanned tag as an NfcIdReceived message. The owning
 * activity must call OnResume, OnPause and OnNewIntent from its own lifecycle methods. Two flags,
 * resumed and attached, keep dispatch enabled at most once and only while resumed. An
 * IdentityChanged message re-checks the mode and turns dispatch on or off. Failures in dispatch
 * and tag handling are reported to analytics rather than thrown.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Nfc;
using DalnoZa.Services;

namespace DalnoZa.Android.Services
{
    public class NfcHandler
    {
        /// <summary>
        /// Android NFC technology class names for the tech list. A tag matches an inner array only
        /// if it supports every name in it. Each array here holds one name, so a tag with any of
        /// these technologies is dispatched.
        /// </summary>
        private const string IsoDep = "android.nfc.tech.IsoDep";
        private const string NfcA = "android.nfc.tech.NfcA";
        private const string NfcB = "android.nfc.tech.NfcB";
        private const string NfcF = "android.nfc.tech.NfcF";
        private const string NfcV = "android.nfc.tech.NfcV";
        private const string Ndef = "android.nfc.tech.Ndef";
        private const string NdefFormatable = "android.nfc.tech.NdefFormatable";
        private const string MifareClassic = "android.nfc.tech.MifareClassic";
        private const string MifareUltralight = "android.nfc.tech.MifareUltralight";
        
        private readonly Activity _context;
        private readonly ISettingsService _settingsService;
        private readonly IMessageService _messageService;

        /// <summary>
        /// _isResumed follows the activity lifecycle. _isAttached records whether dispatch is
        /// currently enabled, so enabling and disabling each happen only once.
        /// </summary>
        private bool _isResumed;
        private bool _isAttached;

        public NfcHandler(Activity context)
        {
            _context = context;
            _settingsService = ServiceLocator.Current.Resolve<ISettingsService>();
            _messageService = ServiceLocator.Current.Resolve<IMessageService>();
            _messageService.SubscribeOnSynchronizationContext(this, MessageTokens.IdentityChanged, OnIdentityChanged);
        }

        public void OnResume()
        {
            _isResumed = true;
            EnableForegroundDispatch();
        }

        private void EnableForegroundDispatch()
        {
            try
            {
                // Enables only when not yet attached and when resumed, because Android allows
                // foreground dispatch only for a resumed activity.
                if (_isAttached)
                {
                    return;
                }

                if (!_isResumed)
                {
                    return;
                }

                var appMode = _settingsService.GetAppMode();
                switch (appMode)
                {
                    case AppMode.Scan:
                    case AppMode.Activate:
                        var adapter = NfcAdapter.GetDefaultAdapter(_context);
                        // On a device without NFC there is nothing to enable, and _isAttached
                        // stays false.
                        if (adapter == null)
                        {
                            return;
                        }

                        var intent = new Intent(_context, typeof(MainActivity));
                        // SingleTop sends tag intents to the running MainActivity through its
                        // new-intent path instead of starting another instance.
                        intent.AddFlags(ActivityFlags.SingleTop);
                        var pendingIntent = PendingIntent.GetActivity(_context, 0, intent, 0);

                        var filters = new[]
                        {
                            new IntentFilter(NfcAdapter.ActionTechDiscovered)
                        };

                        var techList = new[]
                        {
                            new[] { Ndef },
                            new[] { MifareClassic },
                            new[] { MifareUltralight },
                            new[] { NdefFormatable },
                            new[] { NfcA },
                            new[] { NfcB },
                            new[] { NfcF },
                            new[] { NfcV }
                        };

                        adapter.EnableForegroundDispatch(_context, pendingIntent, filters, techList);
                        // Set only after the call succeeds. An exception leaves the flag false, so
                        // the next resume or identity change tries again.
                        _isAttached = true;
                        break;
                    default:
                        // Any other mode leaves dispatch off.
                        break;
                }
            }
            catch(Exception exception)
            {
                var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
                analyticsService.TrackError(exception);
            }
        }

        public void OnPause()
        {
            _isResumed = false;
            DisableForegroundDispatch();
        }

        private void DisableForegroundDispatch()
        {
            if (!_isAttached)
            {
                return;
            }

            // Cleared before the call, so a disable that fails is not retried.
            _isAttached = false;
            try
            {
                var adapter = NfcAdapter.GetDefaultAdapter(_context);
                adapter.DisableForegroundDispatch(_context);
            }
            catch (Exception exception)
            {
                var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
                analyticsService.TrackError(exception);
            }
        }

        /// <summary>
        /// Runs on IdentityChanged. Enabling still requires the activity to be resumed, while
        /// disabling happens regardless.
        /// </summary>
        private void OnIdentityChanged()
        {
            var appMode = _settingsService.GetAppMode();
            if (appMode == AppMode.Scan || appMode == AppMode.Activate)
            {
                EnableForegroundDispatch();
            }
            else
            {
                DisableForegroundDispatch();
            }
        }
        
        public void OnNewIntent(Intent intent)
        {
            try
            {
                var appMode = _settingsService.GetAppMode();
                switch (appMode)
                {
                    case AppMode.Scan:
                    case AppMode.Activate:
                        // Only a tag-discovered intent carries the tag extra. Other intents yield
                        // null and are ignored.
                        var tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
                        if (tag == null)
                        {
                            return;
                        }

                        // Example: ID bytes 0x04, 0xA1, 0x0F become "04a10f".
                        var byteId = tag.GetId();
                        var id = ByteArrayToString(byteId);
                        
                        if (string.IsNullOrEmpty(id))
                        {
                            return;
                        }

                        _messageService.Send(MessageTokens.NfcIdReceived, id);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
                analyticsService.TrackError(exception);
            }
        }
        
        /// <summary>
        /// Lowercase hex, two digits per byte. A null or empty ID returns null, so the caller sends
        /// no message.
        /// </summary>
        private static string ByteArrayToString(byte[] ba)
        {
            if (ba == null || ba.Length == 0)
            {
                return null;
            }
            
            var hex = new StringBuilder(ba.Length * 2);
            foreach (var b in ba)
            {
                hex.AppendFormat("{0:x2}", b);
            }

            return hex.ToString();
        }
    }
}
