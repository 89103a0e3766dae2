/*
 * Draws a check-in badge preview with SkiaSharp from two paint-surface handlers. Each handler
 * clears its canvas and reads the preview frame size from a BadgePrintViewModel binding context.
 * Shapes are laid out in unscaled units and turned into pixels by ConvertToAbsolutePixel. The body
 * handler draws nested rounded frames and two pin holes; the top handler draws a four-sided strap
 * outline and a slot. Holes and the slot are drawn as a white shape with a slightly offset shape
 * in the app's background colour on top, so only a thin white rim shows.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BadgePrintView : CheckInTemplatedView
    {
        /// <summary>
        /// Written by both handlers on every paint from the view model, in unscaled units rather
        /// than pixels.
        /// </summary>
        public int BadgeHeight;
        public int BadgeWidth;

        public BadgePrintView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the binding context is not a BadgePrintViewModel, returns after Clear and leaves the
        /// canvas blank.
        /// </summary>
        void OnBadgeViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKCanvas canvas = args.Surface.Canvas;
            SKImageInfo info = args.Info;
            canvas.Clear();

            var vm = BindingContext as BadgePrintViewModel;

            if (vm == null)
                return;

            BadgeHeight = vm.PreviewFrameHeight;
            BadgeWidth = vm.PreviewFrameWidth;

            // Integer division, so an odd width rounds down: a width of 375 gives 187, which puts
            // the pin holes at x 35 and 339.
            int centerX = BadgeWidth / 2;
            int pinSpacingX = 152;
            SKColor baseColor = SKColor.Parse("#FFFFFF");
            SKColor pinBorderColor = SKColor.Parse("#E4E4E4");

            // parent view frame
            using (SKPaint BorderPaint = new SKPaint())
            {
                BorderPaint.StrokeJoin = SKStrokeJoin.Round;
                BorderPaint.Style = SKPaintStyle.StrokeAndFill;
                BorderPaint.Color = SKColor.Parse("#FCFCFC");
                BorderPaint.StrokeWidth = 2;
                BorderPaint.StrokeCap = SKStrokeCap.Round;

                // Outer frame covering the whole badge, using the x, y, width, height,
                // corner-radius overload.
                canvas.DrawRoundRect(ConvertToAbsolutePixel(0),
                                     ConvertToAbsolutePixel(0), 
                                     ConvertToAbsolutePixel(BadgeWidth), 
                                     ConvertToAbsolutePixel(BadgeHeight),
                                     ConvertToAbsolutePixel(10),
                                     ConvertToAbsolutePixel(10), BorderPaint);
            }

            // child view frame
            using (SKPaint BorderPaint = new SKPaint())
            {
                BorderPaint.StrokeJoin = SKStrokeJoin.Round;
                BorderPaint.Style = SKPaintStyle.StrokeAndFill;
                BorderPaint.Color = SKColor.Parse("#E4E4E4");
                BorderPaint.StrokeWidth = 2;
                BorderPaint.StrokeCap = SKStrokeCap.Round;

                // Inset 26 on the left and right (width minus 52), 36 at the top and 28 at the
                // bottom (height minus 64).
                canvas.DrawRoundRect(ConvertToAbsolutePixel(26),
                                     ConvertToAbsolutePixel(36),
                                     ConvertToAbsolutePixel(BadgeWidth - 52),
                                     ConvertToAbsolutePixel(BadgeHeight - 64),
                                     ConvertToAbsolutePixel(10),
                                     ConvertToAbsolutePixel(10), BorderPaint);
            }

            using (SKPaint paint = new SKPaint())
            {
                paint.Style = SKPaintStyle.Fill;
                paint.Color = SKColors.White;

                // Lies 2 units inside the grey rectangle on every side (left 28 vs 26, bottom at
                // height minus 30 vs minus 28), so the grey shows as a 2-unit border.
                canvas.DrawRoundRect(ConvertToAbsolutePixel(28), 
                                     ConvertToAbsolutePixel(38), 
                                     ConvertToAbsolutePixel(BadgeWidth - 56), 
                                     ConvertToAbsolutePixel(BadgeHeight - 68), 
                                     ConvertToAbsolutePixel(10),
                                     ConvertToAbsolutePixel(10), paint);
            }

            using (SKPaint paint = new SKPaint())
            {
                paint.Style = SKPaintStyle.Fill;
                paint.Color = baseColor;

                // White discs of radius 8 centred at y 20; the background-coloured discs below
                // (radius 7 at y 18) cover most of each one, leaving a white lip that is widest (3
                // units) at the bottom.
                canvas.DrawCircle(ConvertToAbsolutePixel(centerX - pinSpacingX), ConvertToAbsolutePixel(20), ConvertToAbsolutePixel(8), paint);
                canvas.DrawCircle(ConvertToAbsolutePixel(centerX + pinSpacingX), ConvertToAbsolutePixel(20), ConvertToAbsolutePixel(8), paint);
            }

            // The unboxing cast needs the resource to exist and hold a Color; a missing key gives
            // null, and unboxing null throws.
            Color screenBackgroundColor = (Color)GetResourceValue("CheckInScreenBackgroundColor");

            using (SKPaint paint = new SKPaint())
            {
                paint.Style = SKPaintStyle.Fill;
                paint.Color = screenBackgroundColor.ToSKColor();

                canvas.DrawCircle(ConvertToAbsolutePixel(centerX - pinSpacingX), ConvertToAbsolutePixel(18), ConvertToAbsolutePixel(7), paint);
                canvas.DrawCircle(ConvertToAbsolutePixel(centerX + pinSpacingX), ConvertToAbsolutePixel(18), ConvertToAbsolutePixel(7), paint);
            }
        }

        void OnBadgeViewTopPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKCanvas canvas = args.Surface.Canvas;
            SKImageInfo info = args.Info;
            canvas.Clear();

            var vm = BindingContext as BadgePrintViewModel;

            if (vm == null)
                return;

            BadgeHeight = vm.PreviewFrameHeight;
            BadgeWidth = vm.PreviewFrameWidth;

            // With a width of 375, centerX is 187 and the path corners fall at (72,28), (90,0),
            // (302,0) and (320,28) before scaling.
            int centerX = BadgeWidth / 2;
            int pinSpacingX = 115;
            int triangleHeight = 18;
            int triangleTop = 28;
            int rectWidth = 66;
            int rectHeight = 14;

            var path = new SKPath();

            // triangleHeight is used here as a horizontal shift of 18, so both slanted sides lean
            // the same way and the top and bottom edges are the same length.
            path.MoveTo(ConvertToAbsolutePixel(centerX - pinSpacingX), ConvertToAbsolutePixel(triangleTop));
            path.LineTo(
                ConvertToAbsolutePixel((centerX - pinSpacingX) + triangleHeight),
                ConvertToAbsolutePixel(0)
            );
            path.LineTo(
                ConvertToAbsolutePixel(centerX + pinSpacingX),
                ConvertToAbsolutePixel(0)
            );
            path.LineTo(
                ConvertToAbsolutePixel((centerX + pinSpacingX) + triangleHeight),
                ConvertToAbsolutePixel(triangleTop)
            );
            path.Close();

            SKColor baseColor = SKColor.Parse("#FFFFFF");
            SKColor pinBorderColor = SKColor.Parse("#E4E4E4");

            SKPaint paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.White,
                StrokeWidth = 2,
                StrokeCap = SKStrokeCap.Round,
                StrokeJoin = SKStrokeJoin.Round,
            };

            // Draws the white stroke first. The next paint keeps SkiaSharp's default Fill style,
            // so it fills the shape over the inner half of that stroke and leaves a white outer
            // edge.
            canvas.DrawPath(path, paint);

            using (SKPaint BorderPaint = new SKPaint())
            {
                BorderPaint.Color = SKColor.Parse("#FCFCFC");
                canvas.DrawPath(path, BorderPaint);
            }

            using (SKPaint paint2 = new SKPaint())
            {
                paint2.Style = SKPaintStyle.Fill;
                paint2.Color = baseColor;

                // Centred slot 66 wide and 14 high; a corner radius of 7 is half the height, so
                // both ends are fully round.
                canvas.DrawRoundRect(
                    ConvertToAbsolutePixel(centerX - (rectWidth / 2)),
                    ConvertToAbsolutePixel(10),
                    ConvertToAbsolutePixel(rectWidth),
                    ConvertToAbsolutePixel(rectHeight),
                    ConvertToAbsolutePixel(7), ConvertToAbsolutePixel(7), paint2
                );
            }

            Color screenBackgroundColor = (Color)GetResourceValue("CheckInScreenBackgroundColor");

            using (SKPaint paint2 = new SKPaint())
            {
                paint2.Style = SKPaintStyle.Fill;
                paint2.Color = screenBackgroundColor.ToSKColor();

                // Same slot moved 2 units down in the background colour, leaving a 2-unit white
                // edge along the top.
                canvas.DrawRoundRect(
                    ConvertToAbsolutePixel(centerX - (rectWidth / 2)),
                    ConvertToAbsolutePixel(12),
                    ConvertToAbsolutePixel(rectWidth),
                    ConvertToAbsolutePixel(rectHeight),
                    ConvertToAbsolutePixel(7), ConvertToAbsolutePixel(7), paint2
                );
            }
        }

        /// <summary>
        /// Scales by display density and truncates each value on its own: 8 at density 2.625 gives
        /// 21. Because each value is truncated separately, adjacent edges can be off by a pixel.
        /// </summary>
        private int ConvertToAbsolutePixel(int value)
        {
            double pixelDensity = DeviceDisplay.MainDisplayInfo.Density;

            return (int)(value * pixelDensity);
        }

        object GetResourceValue(string keyName)
        {
            // When the key is absent, value stays null and no error is raised here.
            Application.Current.Resources.TryGetValue(keyName, out var value);

            return value;
        }
    }
}
