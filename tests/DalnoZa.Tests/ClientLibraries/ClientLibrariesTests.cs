/*
 * Exercises the app's settings service, analytics service and image zoom control on the
 * Xamarin.Essentials, App Center and SkiaSharp layers the program uses. Settings are written
 * through one SettingsService and read through a new one. Views are tracked through the
 * container's AnalyticsService and read back from Analytics.TrackedEvents. The zoom view is
 * painted from a temporary PNG and inspected pixel by pixel. Xamarin.Forms is initialised in the
 * constructor, which xUnit runs for every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Controls;
using DalnoZa.Services;
using DalnoZa.Tests.Core;
using Microsoft.AppCenter.Analytics;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xunit;

namespace DalnoZa.Tests.ClientLibraries
{
    /// <summary>
    /// The app's services and controls on the stand-ins of Xamarin.Essentials and the client
    /// libraries, joined as the program joins them.
    /// </summary>
    [Collection("Forms")]
    public class ClientLibrariesTests : IClassFixture<CoreFixture>
    {
        public ClientLibrariesTests()
        {
            Xamarin.Forms.Forms.Init(new global::Android.App.Activity(), null);
        }

        [Fact]
        public async Task SettingsAndTokensOutliveTheServiceThatStoredThem()
        {
            var first = new SettingsService();
            first.SetInt("test.count", 7);
            first.SetBool("test.flag", false);
            await first.SetSecure("test.token", "secret");

            // The reads go through a separate instance, so the values cannot come from anything
            // the first instance holds.
            var second = new SettingsService();

            Assert.Equal(7, second.GetInt("test.count"));
            Assert.False(second.GetBool("test.flag"));
            Assert.Equal("secret", await second.GetSecure("test.token"));
        }

        [Fact]
        public void AnalyticsRecordViewsForTheSignedInUserUntilTurnedOff()
        {
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            // The flag is cleared first, so a value left by another test cannot turn tracking off
            // before the first view.
            settings.SetBool("analyticsEnabled", null);
            settings.SetBool("isloggedin", true);
            settings.Set("username", "anna");
            try
            {
                var analytics = (AnalyticsService)ServiceLocator.Current.Resolve(typeof(AnalyticsService));

                analytics.TrackView("ClientLibrariesTests.Home");
                // The flag is changed between two calls on the same service instance. The second
                // view is expected to be dropped, so the setting has to be read on each call.
                settings.SetBool("analyticsEnabled", false);
                analytics.TrackView("ClientLibrariesTests.Menu");

                // Only events named View are kept. The test's own view names carry the class name,
                // which tells them apart from any other recorded views.
                var views = Analytics.TrackedEvents.Where(e => e.Name == "View").ToList();
                Assert.Contains(views, e => e.Properties["View"] == "ClientLibrariesTests.Home" && e.UserId == "anna");
                Assert.DoesNotContain(views, e => e.Properties["View"] == "ClientLibrariesTests.Menu");
            }
            finally
            {
                // Each key the test set is written back to null here, even when an assertion above
                // throws, so later tests do not start signed in.
                settings.SetBool("analyticsEnabled", null);
                settings.SetBool("isloggedin", null);
                settings.Set("username", null);
            }
        }

        [Fact]
        public void ImageZoomViewPaintsItsImageFittedAndCentred()
        {
            // A GUID in the file name keeps repeated runs from sharing one image file.
            var file = Path.Combine(Path.GetTempPath(), "dalnoza-zoom-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bitmap = new SKBitmap(40, 20))
            {
                bitmap.Erase(SKColors.Red);
                File.WriteAllBytes(file, bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
            }
            var view = new PaintedImageZoomView();
            // The view is laid out at 100 by 100 before the image is set, so painting has a known
            // canvas size.
            view.Layout(new Xamarin.Forms.Rectangle(0, 0, 100, 100));

            view.ImageUri = file;

            // A 40x20 image fits a 100x100 view at 100x50, from y = 25 to y = 75.
            Assert.True(view.Painted.Wait(TimeSpan.FromSeconds(10)));
            Assert.True(view.Pixel(50, 50).Red > 200);
            // The point at x = 50, y = 10 lies above the fitted band that starts at y = 25, so
            // nothing is painted there.
            Assert.Equal(0, view.Pixel(50, 10).Alpha);
        }

        /// <summary>
        /// Captures each painted frame, so the test can wait for the first frame that shows the
        /// image and then read its pixels.
        /// </summary>
        private class PaintedImageZoomView : ImageZoomView
        {
            private SKBitmap _last;

            public ManualResetEventSlim Painted { get; } = new ManualResetEventSlim();

            public SKColor Pixel(int x, int y) => _last.GetPixel(x, y);

            protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
            {
                base.OnPaintSurface(e);
                using (var image = e.Surface.Snapshot())
                {
                    var bitmap = SKBitmap.FromImage(image);
                    // A frame with a transparent point at 50,50 (the centre of the 100 by 100
                    // layout) is skipped. A paint made before the image has loaded therefore
                    // neither replaces _last nor signals Painted.
                    if (bitmap.GetPixel(50, 50).Alpha == 0)
                        return;
                    _last = bitmap;
                }
                // Painted is set only after _last is stored, so Pixel has a bitmap to read once
                // Wait returns true.
                Painted.Set();
            }
        }
    }
}
