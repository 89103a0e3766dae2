/*
 * Feeds NFC tag intents straight to NfcHandler and records what it publishes on the app's message
 * service under NfcIdReceived. The app mode is switched through the settings service between
 * intents. The subscription and the mode are reset in finally, so other tests in the collection
 * see neither.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Nfc;
using DalnoZa.Android.Services;
using DalnoZa.Services;
using DalnoZa.Tests.Core;
using Xunit;

namespace DalnoZa.Tests.Start
{
    /// <summary>
    /// A tag the activity is handed reaches the app as its id in lowercase hex, in Scan and
    /// Activate mode only.
    /// </summary>
    [Collection("Forms")]
    public class NfcHandlerTests : IClassFixture<CoreFixture>
    {
        [Fact]
        public void TagIdsArePublishedInScanModeOnly()
        {
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            var messages = ServiceLocator.Current.Resolve<IMessageService>();
            var handler = new NfcHandler(new global::Android.App.Activity());
            var received = new List<string>();
            messages.Subscribe<string>(this, MessageTokens.NfcIdReceived, received.Add);
            // One intent is reused, so the Scan-mode delivery and the Normal-mode delivery carry
            // the same tag.
            var intent = new Intent().PutExtra(NfcAdapter.ExtraTag, new Tag(new byte[] { 0x04, 0xA1, 0x3F }));
            try
            {
                settings.Set("appMode", AppMode.Scan.ToString());
                handler.OnNewIntent(intent);
                // A tag with an empty id is sent in Scan mode too; the expected list has no entry
                // for it.
                handler.OnNewIntent(new Intent().PutExtra(NfcAdapter.ExtraTag, new Tag(new byte[0])));
                settings.Set("appMode", AppMode.Normal.ToString());
                // The same intent in Normal mode is expected to publish nothing.
                handler.OnNewIntent(intent);

                // Only the first delivery arrives, as each byte in two lowercase hex digits.
                Assert.Equal(new[] { "04a13f" }, received);
            }
            finally
            {
                messages.Unsubscribe(this, MessageTokens.NfcIdReceived);
                // Setting the mode to null clears it for the tests that follow.
                settings.Set("appMode", null);
            }
        }
    }
}
