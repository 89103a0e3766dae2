/*
 * Draws a desk's status pin: when the canvas paints, the handler reads the desk status from the
 * bound view model, maps it to one of a fixed set of colours and fills a circle with it. The
 * binding context must be a FloorplanDeskBasicInformationViewModel by paint time, or the surface
 * is left blank.
 */
using System;
using DalnoZa.Controls;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorplanDeskBasicInformationView : BaseView
    {
        public FloorplanDeskBasicInformationView()
        {
            InitializeComponent();
        }

        private void OnPinPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            var surface = args.Surface;
            var canvas = surface.Canvas;
            var info = args.Info;

            var paint = new SKPaint();

            // Clearing happens before the type check, so a surface with any other binding context
            // is wiped instead of keeping a stale pin.
            canvas.Clear();
            if (!(BindingContext is FloorplanDeskBasicInformationViewModel vm))
                return;

            var color = GetColorForFloorplanItem(vm.DeskItemStatus);
            // The centre is (20,20) and the radius 19, so the circle spans pixels 1 to 39 on each
            // axis, a 1-pixel margin inside a 40 by 40 area.
            var padding = 1;
            var radius = 20;
            var circleRadius = radius - padding;
            // The mapper returns a colour for every status it handles and throws otherwise, so
            // Value always has a value here.
            var drawingColor = SKColor.Parse(color.Value.ToString());

            paint.Style = SKPaintStyle.Fill;
            paint.Color = drawingColor;
            paint.IsAntialias = true;

            canvas.DrawCircle(radius, radius, circleRadius, paint);
        }

        /// <summary>
        /// Some statuses share a colour: Booked, Assigned and FullDayRestricted draw alike, Private
        /// matches Unavailable, and BookedForMe and AssignedToMe both use MyBookingColor.
        /// </summary>
        private static readonly SKColor UnbookedColor = SKColor.Parse("#2CC478");
        private static readonly SKColor BookedColor = SKColor.Parse("#FD6151");
        private static readonly SKColor AssignedColor = SKColor.Parse("#FD6151");
        private static readonly SKColor RestrictedColor = SKColor.Parse("#818184");
        private static readonly SKColor MyBookingColor = SKColor.Parse("#30C4F0");
        private static readonly SKColor UnavailableColor = SKColor.Parse("#000000");
        private static readonly SKColor UnknownColor = SKColor.Parse("#DDDDDD");
        private static readonly SKColor PrivateColor = SKColor.Parse("#000000");
        private static readonly SKColor CovidColor = SKColor.Parse("#F0BF00");

        private static SKColor? GetColorForFloorplanItem(ItemStatus itemStatus)
        {
            switch (itemStatus)
            {
                case ItemStatus.BookedForMe:
                    return MyBookingColor;

                case ItemStatus.AssignedToMe:
                    return MyBookingColor;

                case ItemStatus.Booked:
                    return BookedColor;

                case ItemStatus.Unbooked:
                    return UnbookedColor;

                case ItemStatus.Assigned:
                    return AssignedColor;

                case ItemStatus.Private:
                    return PrivateColor;

                case ItemStatus.Unavailable:
                    return UnavailableColor;

                case ItemStatus.Restricted:
                    return RestrictedColor;

                case ItemStatus.Unknown:
                    return UnknownColor;

                case ItemStatus.Covid:
                    return CovidColor;

                case ItemStatus.FullDayRestricted:
                    return BookedColor;
                case ItemStatus.RestrictedByAllocations:
                    return RestrictedColor;

                // A status with no case throws ArgumentOutOfRangeException, and the exception
                // leaves the paint handler too.
                default:
                    throw new ArgumentOutOfRangeException(nameof(itemStatus), "Unknown colour");
            }
        }
    }
}
