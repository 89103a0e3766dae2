/*
 * Signals a notification type to the person at the device, either with coloured LEDs or with a
 * tone. For LEDs it picks one of three hardware paths from the manufacturer the device reports:
 * writing brightness values to sysfs files, posting JSON to a local HTTP LED API, or calling
 * native methods through JniElc. Other devices get no LED signal. Tones play through a
 * ScreenAudioManager. The HTTP client and the audio manager are created on first use, and most
 * errors are sent to analytics rather than thrown.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Newtonsoft.Json;
using Java.IO;
using Xamarin.Essentials;

namespace DalnoZa.Android.Services
{
    public class ScreenNotificationService : IScreenNotificationService
    {
        /// <summary>
        /// sysfs brightness files for the red and green front LEDs. Writing a value sets that
        /// channel.
        /// </summary>
        private const string ProDvxRed = "/sys/class/leds/led-front-red/brightness";
        private const string ProDvxGreen = "/sys/class/leds/led-front-green/brightness";

        /// <summary>
        /// The LED API is served on the device itself over loopback. The two LED paths are relative
        /// to this base address.
        /// </summary>
        private const string QbicBaseApiUri = "http://127.0.0.1:8080/";
        private const string QbicFrontLedUri = "v1/led/front_led";
        private const string QbicSideLedUri = "v1/led/side_led";
        
        private readonly Lazy<HttpClient> _qbicApiClient;
        private readonly Lazy<ScreenAudioManager> _audioManager;
        private readonly IAnalyticsService _analyticsService;
        
        public ScreenNotificationService(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            // PublicationOnly lets concurrent first uses each build an instance, but only one is
            // kept and every caller sees that one.
            _qbicApiClient = new Lazy<HttpClient>(CreateQbicApiClient, LazyThreadSafetyMode.PublicationOnly);
            _audioManager = new Lazy<ScreenAudioManager>(() => new ScreenAudioManager(), LazyThreadSafetyMode.PublicationOnly);
        }
        
        public void Notify(NotificationType notificationType, LedActivationType ledActivationType)
        {
            switch (ledActivationType)
            {
                case LedActivationType.ColorLight:
                    // Any other activation type does nothing.
                    NotifyByLed(notificationType);
                    break;
                case LedActivationType.SoundFrequency:
                    NotifyBySound(notificationType);
                    break;
            }
        }
        
        private void NotifyByLed(NotificationType notificationType)
        {
            // The checks run in order and the first match wins. A device matching none of them
            // gets no LED signal.
            if (IsProDvx())
            {
                WriteFileForProDvx(notificationType);
            }
            else if (IsQbic())
            {
                // Not awaited, so the posts finish in the background and Notify returns at once.
                // CallApiForQbic catches its own errors.
                CallApiForQbic(notificationType);
            }
            else if (IsElc())
            {
                CallApiForElc(notificationType);
            }
        }

        private bool IsProDvx()
        {
            return string.Equals("zdmid", DeviceInfo.Manufacturer, StringComparison.InvariantCultureIgnoreCase);
        }

        private bool IsQbic()
        {
            return string.Equals("qbic", DeviceInfo.Manufacturer, StringComparison.InvariantCultureIgnoreCase);
        }
        
        private bool IsElc()
        {
            if (string.Equals(DeviceInfo.Manufacturer, "rockchip", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            // A generic manufacturer counts only when the model contains lowercase "rk". Contains
            // is case-sensitive, so "RK3288" would not match.
            if (string.Equals(DeviceInfo.Manufacturer, "unknown", StringComparison.InvariantCultureIgnoreCase)
                && DeviceInfo.Model.Contains("rk"))
            {
                return true;
            }

            return false;
        }
        
        private void WriteFileForProDvx(NotificationType notificationType)
        {
            var red = "0";
            var green = "0";
            
            // Info lights red, Success green, and Warning red plus green. Fail and any other type
            // leave both channels at "0", which turns the LED off.
            switch (notificationType)
            {
                case NotificationType.Info:
                    red = "255";
                    break;
                case NotificationType.Success:
                    green = "255";
                    break;
                case NotificationType.Warning:
                    red = "255";
                    green = "255";
                    break;
            }
            
            WriteToFile(ProDvxRed, red);
            WriteToFile(ProDvxGreen, green);
        }

        private void WriteToFile(string path, string text)
        {
            try
            {
                // The false argument overwrites the file instead of appending, so each write
                // replaces the previous value.
                using (var stream = new FileOutputStream(path, false))
                {
                    stream?.Write(Encoding.UTF8.GetBytes(text));
                    stream.Flush();
                    stream.Close();
                }
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
            }
        }
        
        private async Task CallApiForQbic(NotificationType notificationType)
        {
            try
            {
                var payload = new QbicLedPayload();
                switch (notificationType)
                {
                    case NotificationType.Info:
                        payload.Red = 255;
                        break;
                    case NotificationType.Success:
                        payload.Green = 255;
                        break;
                    case NotificationType.Warning:
                        payload.Red = 255;
                        payload.Green = 255;
                        break;
                }

                // The side LED is posted first, then the front, with the same payload. If the
                // first post fails, the second is skipped.
                await SendQbicRequest(QbicSideLedUri, payload).ConfigureAwait(false);
                await SendQbicRequest(QbicFrontLedUri, payload).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
            }
        }

        private async Task SendQbicRequest(string uri, QbicLedPayload payload)
        {
            var content = payload.ToStringContent();
            // The response is disposed unread. PostAsync does not throw on error status codes, so
            // only transport failures and timeouts reach the catch.
            using (var message = await _qbicApiClient.Value.PostAsync(uri, content).ConfigureAwait(false))
            {
            }
        }

        private HttpClient CreateQbicApiClient()
        {
            return new HttpClient
            {
                BaseAddress = new Uri(QbicBaseApiUri),
                Timeout = TimeSpan.FromSeconds(5)
            };
        }
        
        /// <summary>
        /// SeekStart and SeekStop bracket the LED calls, and the finally block runs SeekStop even
        /// when a call throws. Each colour sets the left and right flag at progress 15. Fail calls
        /// LedOff instead.
        /// </summary>
        private void CallApiForElc(NotificationType notificationType)
        {
            try
            {
                JniElc.SeekStart();

                switch (notificationType)
                {
                    case NotificationType.Info:
                        JniElc.LedSeek(JniElc.RedLeft, 15);
                        JniElc.LedSeek(JniElc.RedRight, 15);
                        break;
                    case NotificationType.Success:
                        JniElc.LedSeek(JniElc.GreenLeft, 15);
                        JniElc.LedSeek(JniElc.GreenRight, 15);
                        break;
                    case NotificationType.Warning:
                        JniElc.LedSeek(JniElc.YellowLeft, 15);
                        JniElc.LedSeek(JniElc.YellowRight, 15);
                        break;
                    case NotificationType.Fail:
                        JniElc.LedOff();
                        break;
                }
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
            }
            finally
            {
                JniElc.SeekStop();
            }
        }

        /// <summary>
        /// Each type maps to a tone file named by its frequency. Fail and any unlisted type use the
        /// 100Hz file.
        /// </summary>
        private void NotifyBySound(NotificationType notificationType)
        {
            switch (notificationType)
            {
                case NotificationType.Info:
                    PlaySound("200Hz.mp3");
                    break;
                case NotificationType.Success:
                    PlaySound("800Hz.mp3");
                    break;
                case NotificationType.Warning:
                    PlaySound("400Hz.mp3");
                    break;
                default:
                    PlaySound("100Hz.mp3");
                    break;
            }
        }

        /// <summary>
        /// Deactivation and playback are tried separately, so a failed deactivation still lets the
        /// tone play.
        /// </summary>
        private void PlaySound(string filename)
        {
            try
            {
                _audioManager.Value.DeactivateAudioSession();
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
            }
            
            try
            {
                _audioManager.Value.PlaySound(filename);
            }
            catch (Exception exception)
            {
                _analyticsService.TrackError(exception);
            }
        }



        /// <summary>
        /// Serialized with the lowercase keys red, green and blue. Values are 0 or 255 as set
        /// above.
        /// </summary>
        private class QbicLedPayload
        {
            [JsonProperty("red")]
            public int Red { get; set; }
            [JsonProperty("green")]
            public int Green { get; set; }
            [JsonProperty("blue")]
            public int Blue { get; set; }
        }
    }
}
