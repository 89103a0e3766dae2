/*
 * Lets the visitor draw a signature by touch on a SkiaSharp canvas, which the constructor places
 * into the XAML layout, and hands it to the view model as Base64 JPEG when OK is pressed. The
 * nested pad keeps one path that touch events extend, and it repaints after every touch. It draws
 * that same path both on screen and onto an offscreen surface for encoding. Clear resets the path
 * and repaints.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    /// <summary>
    /// The visitor signs on a pad under the prompt; OK hands the drawing on as Base64 JPEG.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureView : CheckInTemplatedView
    {
        private readonly SignaturePad _pad = new SignaturePad { HeightRequest = 300 };

        public SignatureView()
        {
            InitializeComponent();
            // Index 1 puts the pad after the first child of PadHolder, so the XAML must already
            // give PadHolder at least one child or Insert throws.
            PadHolder.Children.Insert(1, _pad);
        }

        private SignatureViewModel ViewModel => (SignatureViewModel)BindingContext;

        private async void Back_Clicked(object sender, EventArgs e) => await ViewModel.OnBack();

        private void Clear_Clicked(object sender, EventArgs e) => _pad.Clear();

        private async void Ok_Clicked(object sender, EventArgs e)
        {
            SendAutoResetPulse();
            await ViewModel.OnOk(_pad.ToBase64Jpeg());
        }

        /// <summary>
        /// Draws the strokes as they are touched.
        /// </summary>
        private class SignaturePad : SKCanvasView
        {
            /// <summary>
            /// One path holds every stroke; each press starts a new subpath, so separate strokes
            /// are not joined by a line.
            /// </summary>
            private readonly SKPath _path = new SKPath();

            public SignaturePad()
            {
                EnableTouchEvents = true;
            }

            public void Clear()
            {
                _path.Reset();
                InvalidateSurface();
            }

            protected override void OnTouch(SKTouchEventArgs e)
            {
                // A press starts a subpath at the touch point and each move adds a line to the new
                // point; other actions add nothing but are still marked handled, which keeps the
                // canvas receiving the rest of the gesture.
                if (e.ActionType == SKTouchAction.Pressed)
                    _path.MoveTo(e.Location);
                else if (e.ActionType == SKTouchAction.Moved)
                    _path.LineTo(e.Location);
                e.Handled = true;
                InvalidateSurface();
            }

            protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
            {
                base.OnPaintSurface(e);
                Draw(e.Surface.Canvas);
            }

            private void Draw(SKCanvas canvas)
            {
                // White is filled first, so the encoded JPEG has a white page behind the black
                // 3-pixel strokes.
                canvas.Clear(SKColors.White);
                using (var paint = new SKPaint { Color = SKColors.Black, Style = SKPaintStyle.Stroke, StrokeWidth = 3, IsAntialias = true })
                    canvas.DrawPath(_path, paint);
            }

            public string ToBase64Jpeg()
            {
                // The offscreen surface takes the view's size truncated to whole pixels, and
                // Math.Max keeps each side at least 1 so Create gets a valid size even before
                // layout, when Width and Height may be -1 or 0.
                using (var surface = SKSurface.Create(new SKImageInfo(Math.Max(1, (int)Width), Math.Max(1, (int)Height))))
                {
                    Draw(surface.Canvas);
                    // Quality 100 is the highest JPEG quality setting.
                    using (var image = surface.Snapshot())
                    using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 100))
                        return Convert.ToBase64String(data.ToArray());
                }
            }
        }
    }
}
