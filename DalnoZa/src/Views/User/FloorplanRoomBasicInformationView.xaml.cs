/*
 * Draws one coloured status dot for a room on a SkiaSharp canvas. Each time the canvas is painted,
 * the handler clears it, reads the room status from the bound view model, maps that status to one
 * of the static colours and fills a circle with it. If the binding context is not that view model,
 * the canvas stays blank.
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
    public partial class FloorplanRoomBasicInformationView : BaseView
    {
        // Pin colours for each type of FloorplanItem
        static readonly SKColor UnbookedColor = SKColor.Parse("#2CC478");
        static readonly SKColor BookedColor = SKColor.Parse("#FD6151");
        /// <summary>
        /// Assigned shares the booked value, so assigned and booked rooms draw identical dots.
        /// </summary>
        static readonly SKColor AssignedColor = SKColor.Parse("#FD6151");
        static readonly SKColor RestrictedColor = SKColor.Parse("#818184");
        static readonly SKColor MyBookingColor = SKColor.Parse("#30C4F0");
        static readonly SKColor UnavailableColor = SKColor.Parse("#000000");
        static readonly SKColor UnknownColor = SKColor.Parse("#DDDDDD");
        static readonly SKColor PrivateColor = SKColor.Parse("#000000");
        static readonly SKColor CovidColor = SKColor.Parse("#F0BF00");

        public FloorplanRoomBasicInformationView() =>
            InitializeComponent();
        
        void OnPinPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            var canvas = args.Surface.Canvas;
            var info = args.Info;
            var pin = new SKPaint();

            // Clearing before the binding check means a missing view model leaves an empty canvas
            // rather than the previous dot.
            canvas.Clear();
            
            if (!(BindingContext is FloorplanRoomBasicInformationViewModel viewModel))
                return;
            
            var colour = GetColorForFloorplanItem(viewModel.RoomItemStatus);
            int x = 20, y = 20;

            // With centre (20, 20) and radius 19, the circle spans 1 to 39 on each axis.
            int r = x - 1;
            var skcolor = SKColor.Parse(colour!.Value.ToString());
            pin.Style = SKPaintStyle.Fill;
            pin.Color = skcolor;
            pin.IsAntialias = true;
            canvas.DrawCircle(x, y, r, pin);

        }
        
        /// <summary>
        /// Both "for me" statuses share one colour, and any status not listed here throws.
        /// </summary>
        static SKColor? GetColorForFloorplanItem(ItemStatus itemStatus) =>
            itemStatus switch
            {
                ItemStatus.BookedForMe => MyBookingColor,
                ItemStatus.AssignedToMe => MyBookingColor,
                ItemStatus.Booked => BookedColor,
                ItemStatus.Unbooked => UnbookedColor,
                ItemStatus.Assigned => AssignedColor,
                ItemStatus.Private => PrivateColor,
                ItemStatus.Unavailable => UnavailableColor,
                ItemStatus.Restricted => RestrictedColor,
                ItemStatus.Unknown => UnknownColor,
                ItemStatus.Covid => CovidColor,
                _ => throw new ArgumentOutOfRangeException(nameof(itemStatus), "Unknown colour")
            }; 
    }
}
