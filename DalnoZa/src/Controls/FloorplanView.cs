/*
 * Draws a downloaded floor plan bitmap with a filled circle for each visible pin, and turns short
 * taps into the ItemTapped command with the pin that was hit. Setting FloorplanImageUri starts
 * LoadImageAsync, which fetches and decodes the bytes, swaps them into _image, sets ImageLoaded
 * and asks for a repaint. OnPaintSurface then maps image pixels to the canvas through
 * GetTransform. OnTouch pairs a press with its release through _pressedAt, and TapAt hit-tests
 * VisibleItems with a transform rebuilt from the view's Width and Height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A floor plan image with the desks' and rooms' pins on it, coloured by their state for the
    /// selected day. The image is fetched from FloorplanImageUri and drawn whole in the view;
    /// tapping within TapDistance of a pin runs ItemTapped with that pin.
    /// </summary>
    public class FloorplanView : SKCanvasView
    {
        /// <summary>
        /// ZoomToImage scales by the smaller of the width and height ratios, so the whole plan
        /// shows. ZoomToWidth scales by the width ratio only, so a plan taller than the view at
        /// that scale runs past it above and below, centred.
        /// </summary>
        public enum InitialZoomSetting
        {
            ZoomToImage,
            ZoomToWidth,
        }

        // Pin colours for each ItemStatus, as the floor plan information views draw them.
        static readonly SKColor UnbookedColor = SKColor.Parse("#2CC478");
        static readonly SKColor BookedColor = SKColor.Parse("#FD6151");
        static readonly SKColor AssignedColor = SKColor.Parse("#FD6151");
        static readonly SKColor RestrictedColor = SKColor.Parse("#818184");
        static readonly SKColor MyBookingColor = SKColor.Parse("#30C4F0");
        static readonly SKColor UnavailableColor = SKColor.Parse("#000000");
        /// <summary>
        /// GetColor falls back to this for Unknown and for any status its switch does not list.
        /// </summary>
        static readonly SKColor UnknownColor = SKColor.Parse("#DDDDDD");
        static readonly SKColor CovidColor = SKColor.Parse("#F0BF00");

        /// <summary>
        /// Each change of URI starts a new load without awaiting it. Fetch and decode errors are
        /// caught inside LoadImageAsync, and overlapping loads are settled by its URI check.
        /// </summary>
        public static readonly BindableProperty FloorplanImageUriProperty =
            BindableProperty.Create(nameof(FloorplanImageUri), typeof(string), typeof(FloorplanView), null, propertyChanged: (b, o, n) => _ = ((FloorplanView)b).LoadImageAsync());

        public static readonly BindableProperty KioskProperty =
            BindableProperty.Create(nameof(Kiosk), typeof(object), typeof(FloorplanView), null);

        /// <summary>
        /// Only a new Items value repaints. Changing the states of pins inside the same collection
        /// needs InvalidateItems or UpdateFloorplanPinsColoursAsync.
        /// </summary>
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(IEnumerable<FloorplanItem>), typeof(FloorplanView), null, propertyChanged: (b, o, n) => ((FloorplanView)b).InvalidateItems());

        public static readonly BindableProperty ItemTappedProperty =
            BindableProperty.Create(nameof(ItemTapped), typeof(ICommand), typeof(FloorplanView), null);

        public static readonly BindableProperty ShowRoomsProperty =
            BindableProperty.Create(nameof(ShowRooms), typeof(bool), typeof(FloorplanView), true, propertyChanged: (b, o, n) => ((FloorplanView)b).InvalidateItems());

        public static readonly BindableProperty ShowDesksProperty =
            BindableProperty.Create(nameof(ShowDesks), typeof(bool), typeof(FloorplanView), true, propertyChanged: (b, o, n) => ((FloorplanView)b).InvalidateItems());

        public static readonly BindableProperty UseAssignedPinColourSchemeProperty =
            BindableProperty.Create(nameof(UseAssignedPinColourScheme), typeof(bool), typeof(FloorplanView), false, propertyChanged: (b, o, n) => ((FloorplanView)b).InvalidateItems());

        /// <summary>
        /// OneWayToSource: LoadImageAsync sets it and the binding carries it out to the source. A
        /// value set on the source side is not read back.
        /// </summary>
        public static readonly BindableProperty ImageLoadedProperty =
            BindableProperty.Create(nameof(ImageLoaded), typeof(bool), typeof(FloorplanView), false, BindingMode.OneWayToSource);

        public static readonly BindableProperty InitialZoomProperty =
            BindableProperty.Create(nameof(InitialZoom), typeof(InitialZoomSetting), typeof(FloorplanView), InitialZoomSetting.ZoomToImage, propertyChanged: (b, o, n) => ((FloorplanView)b).InvalidateItems());

        /// <summary>
        /// The distance in canvas units that a tap may fall outside a pin's circle and still hit
        /// it; at the default 0 a tap must land on the circle. OnTouch also uses it as the largest
        /// press-to-release movement, but never below 1.
        /// </summary>
        public static readonly BindableProperty TapDistanceProperty =
            BindableProperty.Create(nameof(TapDistance), typeof(double), typeof(FloorplanView), 0d);

        public static readonly BindableProperty ShowSearchIconProperty =
            BindableProperty.Create(nameof(ShowSearchIcon), typeof(bool), typeof(FloorplanView), false);

        public static readonly BindableProperty PulseDurationProperty =
            BindableProperty.Create(nameof(PulseDuration), typeof(TimeSpan), typeof(FloorplanView), TimeSpan.Zero);

        /// <summary>
        /// When true, each pin gets a translucent ring half again its radius.
        /// </summary>
        public static readonly BindableProperty IsHaloProperty =
            BindableProperty.Create(nameof(IsHalo), typeof(bool), typeof(FloorplanView), false, propertyChanged: (b, o, n) => ((FloorplanView)b).InvalidateItems());

        /// <summary>
        /// Owned here and replaced only by LoadImageAsync, which disposes the previous bitmap
        /// first. It is null until a load succeeds and again after one fails.
        /// </summary>
        private SKBitmap _image;
        /// <summary>
        /// Where the current press started. It is null when no press is pending, so a release with
        /// no recorded press is not a tap.
        /// </summary>
        private SKPoint? _pressedAt;

        public FloorplanView()
        {
            // Without this, SKCanvasView never calls OnTouch and pins cannot be tapped.
            EnableTouchEvents = true;
        }

        public string FloorplanImageUri { get => (string)GetValue(FloorplanImageUriProperty); set => SetValue(FloorplanImageUriProperty, value); }
        public object Kiosk { get => GetValue(KioskProperty); set => SetValue(KioskProperty, value); }
        public IEnumerable<FloorplanItem> Items { get => (IEnumerable<FloorplanItem>)GetValue(ItemsProperty); set => SetValue(ItemsProperty, value); }
        public ICommand ItemTapped { get => (ICommand)GetValue(ItemTappedProperty); set => SetValue(ItemTappedProperty, value); }
        public bool ShowRooms { get => (bool)GetValue(ShowRoomsProperty); set => SetValue(ShowRoomsProperty, value); }
        public bool ShowDesks { get => (bool)GetValue(ShowDesksProperty); set => SetValue(ShowDesksProperty, value); }
        public bool UseAssignedPinColourScheme { get => (bool)GetValue(UseAssignedPinColourSchemeProperty); set => SetValue(UseAssignedPinColourSchemeProperty, value); }
        public bool ImageLoaded { get => (bool)GetValue(ImageLoadedProperty); set => SetValue(ImageLoadedProperty, value); }
        public InitialZoomSetting InitialZoom { get => (InitialZoomSetting)GetValue(InitialZoomProperty); set => SetValue(InitialZoomProperty, value); }
        public double TapDistance { get => (double)GetValue(TapDistanceProperty); set => SetValue(TapDistanceProperty, value); }
        public bool ShowSearchIcon { get => (bool)GetValue(ShowSearchIconProperty); set => SetValue(ShowSearchIconProperty, value); }
        public TimeSpan PulseDuration { get => (TimeSpan)GetValue(PulseDurationProperty); set => SetValue(PulseDurationProperty, value); }
        public bool IsHalo { get => (bool)GetValue(IsHaloProperty); set => SetValue(IsHaloProperty, value); }

        /// <summary>
        /// Called on every touch of the plan, e.g. so a kiosk counts it as activity.
        /// </summary>
        public Action OnTouchAction { get; set; }

        public event EventHandler BeginLoadingFloorplanImage;

        public event EventHandler<FloorplanLoadCompleteEventArgs> EndLoadingFloorplanImage;

        /// <summary>
        /// Repaints the pins, e.g. after their states changed.
        /// </summary>
        public void InvalidateItems()
        {
            InvalidateSurface();
        }

        public Task ChangePinsAsync(IEnumerable<FloorplanItem> pins)
        {
            // Assigning repaints through ItemsProperty's callback only when pins is a different
            // object from the current Items.
            Items = pins;
            return Task.CompletedTask;
        }

        public Task UpdateFloorplanPinsColoursAsync()
        {
            InvalidateItems();
            return Task.CompletedTask;
        }

        private async Task LoadImageAsync()
        {
            // Captured before the await, so the check after it can tell whether FloorplanImageUri
            // changed while this load ran.
            var uri = FloorplanImageUri;
            BeginLoadingFloorplanImage?.Invoke(this, EventArgs.Empty);
            SKBitmap image = null;
            // A null or empty URI skips the fetch, so image stays null and the view ends up blank
            // with ImageLoaded false.
            if (!string.IsNullOrEmpty(uri))
            {
                try
                {
                    var client = ServiceLocator.Current.Resolve<IHttpClientProvider>().GetClient();
                    var bytes = await client.GetByteArrayAsync(uri);
                    image = SKBitmap.Decode(bytes);
                }
                catch (Exception e)
                {
                    // Errors are only written to the debug output; image stays null and the load
                    // reports failure below.
                    System.Diagnostics.Debug.WriteLine(e);
                }
            }

            // Another image was asked for while this one loaded.
            if (uri != FloorplanImageUri)
            {
                // A newer load owns the view now. This bitmap is thrown away and this call raises
                // no End event, leaving its Begin unmatched; the newer call raises its own.
                image?.Dispose();
                return;
            }

            // The old bitmap is disposed before the new one is stored, so a failed load also
            // clears the previous plan.
            _image?.Dispose();
            _image = image;
            // ImageLoaded and the repaint come before the End event, so its handlers see the new
            // state.
            ImageLoaded = image != null;
            InvalidateSurface();
            EndLoadingFloorplanImage?.Invoke(this, new FloorplanLoadCompleteEventArgs(ImageLoaded));
        }

        /// <summary>
        /// The scale and offset that put image pixels into the view: the whole image fitted in the
        /// view, or the image's width filling it.
        /// </summary>
        private (float Scale, SKPoint Offset) GetTransform(SKImageInfo info)
        {
            // With no usable image, image pixels map one to one with no offset.
            if (_image == null || _image.Width == 0 || _image.Height == 0)
                return (1, SKPoint.Empty);

            var scaleX = (float)info.Width / _image.Width;
            var scaleY = (float)info.Height / _image.Height;
            // Example: a 500×1000 plan in a 1000×500 view gives scaleX 2 and scaleY 0.5.
            // ZoomToImage uses 0.5 with offset (375, 0). ZoomToWidth uses 2 with offset (0, −750),
            // so 750 units fall outside the view at the top and the same at the bottom.
            var scale = InitialZoom == InitialZoomSetting.ZoomToWidth ? scaleX : Math.Min(scaleX, scaleY);
            return (scale, new SKPoint((info.Width - _image.Width * scale) / 2, (info.Height - _image.Height * scale) / 2));
        }

        /// <summary>
        /// Items may be null. A pin is kept when it is a room and ShowRooms is on, or when it is a
        /// desk and ShowDesks is on.
        /// </summary>
        private IEnumerable<FloorplanItem> VisibleItems =>
            (Items ?? Enumerable.Empty<FloorplanItem>()).Where(i => i.IsRoom ? ShowRooms : ShowDesks);

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            var canvas = e.Surface.Canvas;
            // The whole surface is cleared on each paint, so with no image the view is plain white
            // and no pins are drawn.
            canvas.Clear(SKColors.White);
            if (_image == null)
                return;

            var (scale, offset) = GetTransform(e.Info);
            canvas.DrawBitmap(_image, SKRect.Create(offset.X, offset.Y, _image.Width * scale, _image.Height * scale));

            using var paint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill };
            foreach (var item in VisibleItems)
            {
                // PosX, PosY and Size are in image pixels, and Size is the pin's diameter, at
                // least 1. Example: Size 20 at scale 0.5 gives radius 5.
                var centre = new SKPoint(offset.X + item.PosX * scale, offset.Y + item.PosY * scale);
                var radius = Math.Max(item.Size, 1) * scale / 2;
                paint.Color = GetColor(item.Status);
                if (IsHalo)
                {
                    // The halo is drawn first at alpha 0x50 so the solid pin covers its middle.
                    // The alpha is then set back to opaque for the pin itself.
                    paint.Color = paint.Color.WithAlpha(0x50);
                    canvas.DrawCircle(centre, radius * 1.5f, paint);
                    paint.Color = paint.Color.WithAlpha(0xFF);
                }

                canvas.DrawCircle(centre, radius, paint);
            }
        }

        private SKColor GetColor(ItemStatus status)
        {
            switch (status)
            {
                case ItemStatus.Unbooked:
                    return UnbookedColor;
                case ItemStatus.BookedForMe:
                case ItemStatus.AssignedToMe:
                    return MyBookingColor;
                case ItemStatus.Assigned:
                    // Only Assigned depends on UseAssignedPinColourScheme; AssignedToMe is grouped
                    // with BookedForMe above.
                    return UseAssignedPinColourScheme ? AssignedColor : BookedColor;
                case ItemStatus.Booked:
                    return BookedColor;
                case ItemStatus.Private:
                case ItemStatus.Unavailable:
                    return UnavailableColor;
                case ItemStatus.Restricted:
                case ItemStatus.RestrictedByAllocations:
                case ItemStatus.FullDayRestricted:
                    return RestrictedColor;
                case ItemStatus.Covid:
                    return CovidColor;
                default:
                    return UnknownColor;
            }
        }

        /// <summary>
        /// A press and release no further apart than TapDistance is a tap; it picks the visible pin
        /// under it, or the nearest within TapDistance of its edge.
        /// </summary>
        protected override void OnTouch(SKTouchEventArgs e)
        {
            base.OnTouch(e);
            // Runs for every touch action, moves and releases included, before any tap logic.
            OnTouchAction?.Invoke();

            if (e.ActionType == SKTouchAction.Pressed)
            {
                // A new press replaces any earlier press that was not released.
                _pressedAt = e.Location;
            }
            else if (e.ActionType == SKTouchAction.Released && _pressedAt != null)
            {
                var moved = SKPoint.Distance(_pressedAt.Value, e.Location);
                _pressedAt = null;
                // Example: with TapDistance 0, a finger may still drift 1 unit between press and
                // release. With TapDistance 8, a drift of 8 is a tap and 9 is not.
                if (moved <= Math.Max(TapDistance, 1))
                    TapAt(e.Location);
            }

            // Marking the event handled keeps SkiaSharp sending the Moved and Released events that
            // follow a press, and the release is what completes a tap.
            e.Handled = true;
        }

        private void TapAt(SKPoint location)
        {
            // Built from the view's Width and Height rounded up, not from the paint surface's
            // pixel size.
            var (scale, offset) = GetTransform(new SKImageInfo((int)Math.Ceiling(Width), (int)Math.Ceiling(Height)));
            // Distance is measured to the pin's edge: centre distance minus radius, negative
            // inside the circle. Example at scale 1: a Size 20 pin at (100, 100) tapped at (115,
            // 100) gives 15 − 10 = 5, a miss with TapDistance 0 and a hit with 8. The smallest
            // distance wins, and ties go to the earlier pin in Items.
            var hit = VisibleItems
                .Select(i => (Item: i, Distance: SKPoint.Distance(location, new SKPoint(offset.X + i.PosX * scale, offset.Y + i.PosY * scale)) - Math.Max(i.Size, 1) * scale / 2))
                .Where(h => h.Distance <= TapDistance)
                .OrderBy(h => h.Distance)
                .Select(h => h.Item)
                .FirstOrDefault();
            // Nothing runs when no pin is close enough, when ItemTapped is null, or when
            // CanExecute refuses the pin.
            if (hit != null && ItemTapped?.CanExecute(hit) == true)
                ItemTapped.Execute(hit);
        }
    }
}
