/*
 * Runs a check-in photo step: it shows a live camera preview, captures a JPEG, shows it for review
 * and passes it to the view model as a Base64 string. The camera grid, photo frame and three
 * buttons switch between two states. In preview the camera runs and Take is shown; in review the
 * photo is shown with Retake and OK. The capture handlers pick a state from CameraView.IsRunning,
 * and each handler ignores taps while the view model's IsBusy is set. A SkiaSharp canvas draws
 * white corner brackets at the edges and around a centred square, measured in device pixels.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace DalnoZa.Views.CheckIn
{
    public partial class PhotoView : CheckInTemplatedView
    {
        public PhotoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The camera restarts only while Take is visible, so a page that comes back in review
        /// state keeps its photo. Without camera support the preview stays off and OK is shown at
        /// once, so the step can be finished without a photo.
        /// </summary>
        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            if (BindingContext is PhotoViewModel viewModel)
            {
                if (viewModel.SupportsCamera)
                {
                    if (TakeButton.IsVisible)
                    {
                        CameraView.IsRunning = true;
                    }
                }
                else
                {
                    CameraView.IsRunning = false;
                    OkButton.IsVisible = true;
                }
            }

            IsCameraBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            // Stops the preview whenever the page is hidden; OnViewAppearing decides whether to
            // start it again.
            CameraView.IsRunning = false;

            IsCameraBusyIndicator.IsAppeared = false;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Equal sides count as portrait; for example a 400 by 400 allocation goes to
            // "Portrait".
            var state = width > height ? "Landscape" : "Portrait";
            VisualStateManager.GoToState(CameraView, state);
        }

        async void Take_Clicked(object sender, EventArgs e)
        {
            // IsBusy is checked before the first await and set right after, so a second tap during
            // the capture returns early instead of capturing twice.
            if (!(BindingContext is PhotoViewModel viewModel)) return;

            if (viewModel.IsBusy) return;

            viewModel.IsCameraBusy = true;
            viewModel.IsBusy = true;

            try
            {
                SendAutoResetPulse();

                if (CameraView.IsRunning)
                {
                    var filePath = await CameraView.CaptureAsJpeg();

                    // A null path leaves the preview running and every control as it was, so the
                    // user can simply tap again.
                    if (filePath != null)
                    {
                        PhotoImage.Source = ImageSource.FromFile(filePath);

                        PhotoImage.IsVisible = true;
                        PhotoFrame.IsVisible = true;

                        // The preview stops only after the captured image is in place, so the
                        // screen never shows an empty frame in between.
                        CameraView.IsRunning = false;
                        CameraGrid.IsVisible = false;
                        TakeButton.IsVisible = false;
                        RetakeButton.IsVisible = true;
                        OkButton.IsVisible = true;
                    }
                }
                else
                {
                    CameraView.IsRunning = true;
                    CameraGrid.IsVisible = true;
                    PhotoFrame.IsVisible = false;
                    PhotoImage.IsVisible = false;
                    PhotoImage.Source = null;
                    TakeButton.IsVisible = true;
                    RetakeButton.IsVisible = false;
                    OkButton.IsVisible = false;
                }
            }
            finally
            {
                // Both flags are cleared in finally, so a failed capture still lets the buttons
                // work again.
                viewModel.IsBusy = false;
                viewModel.IsCameraBusy = false;
            }
        }

        /// <summary>
        /// Same steps as Take_Clicked. Retake is visible only in review state, where the camera is
        /// stopped, so a tap normally takes the branch that returns to preview.
        /// </summary>
        async void Retake_Clicked(object sender, EventArgs e)
        {
            if (!(BindingContext is PhotoViewModel viewModel)) return;

            if (viewModel.IsBusy) return;

            viewModel.IsBusy = true;
            viewModel.IsCameraBusy = true;

            try
            {
                SendAutoResetPulse();

                if (CameraView.IsRunning)
                {
                    var filePath = await CameraView.CaptureAsJpeg();

                    if (filePath != null)
                    {
                        PhotoImage.Source = ImageSource.FromFile(filePath);

                        PhotoImage.IsVisible = true;
                        PhotoFrame.IsVisible = true;

                        CameraView.IsRunning = false;
                        CameraGrid.IsVisible = false;
                        TakeButton.IsVisible = false;
                        RetakeButton.IsVisible = true;
                        OkButton.IsVisible = true;
                    }
                }
                else
                {
                    CameraView.IsRunning = true;
                    CameraGrid.IsVisible = true;
                    PhotoFrame.IsVisible = false;
                    PhotoImage.IsVisible = false;
                    PhotoImage.Source = null;
                    TakeButton.IsVisible = true;
                    RetakeButton.IsVisible = false;
                    OkButton.IsVisible = false;
                }
            }
            finally
            {
                viewModel.IsBusy = false;
                viewModel.IsCameraBusy = false;
            }
        }

        /// <summary>
        /// Unlike the capture handlers, this handler leaves IsCameraBusy as it is and sets only
        /// IsBusy.
        /// </summary>
        async void Ok_Clicked(object sender, EventArgs e)
        {
            if (!(BindingContext is PhotoViewModel viewModel)) return;

            if (viewModel.IsBusy) return;

            viewModel.IsBusy = true;

            try
            {
                if (viewModel.SupportsCamera)
                {
                    SendAutoResetPulse();

                    // With camera support but no photo shown, OK does nothing and OnOk is not
                    // called.
                    if (PhotoImage.Source != null && PhotoImage.Source.ToString() != string.Empty)
                    {
                        // The displayed image is turned into JPEG bytes and then Base64 text, so
                        // the view model gets the image data itself rather than a file path.
                        var base64 = Convert.ToBase64String(await PhotoImage.GetImageAsJpgAsync(90, 0, 0));

                        await viewModel.OnOk(base64);
                    }
                }
                else
                {
                    // Without camera support the view model is told to go on with null in place of
                    // a photo.
                    await viewModel.OnOk(null);
                }
            }
            finally
            {
                viewModel.IsBusy = false;
            }
        }

        private void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKCanvas canvas = args.Surface.Canvas;
            SKImageInfo info = args.Info;

            // Clear with no colour wipes the canvas to transparent before each redraw, so old
            // brackets from an earlier size do not remain.
            canvas.Clear();

            SKPaint paint = new SKPaint
                {
                    Style = SKPaintStyle.Stroke,
                    Color = SKColors.White,
                    StrokeWidth = 2,
                    StrokeCap = SKStrokeCap.Square,
                    StrokeJoin = SKStrokeJoin.Miter
                };

            // Every length here is in device pixels. At density 3 on a 1080 by 1920 canvas the
            // margin is 60, so the far corners sit at x 1020 and y 1860.
            var outerMargin = ConvertToAbsolutePixel(20);
            var rightCornerX = info.Width - outerMargin;
            var bottomCornerY = info.Height - outerMargin;

            var horizontalCenter = info.Width / 2;
            var verticalCenter = info.Height / 2;

            var gridSize = 50;
            var innerGridSize = 15;
            var halfGridSize = gridSize / 2;

            // At density 3 the outer bracket arms are 150 pixels long and the inner ones 45.
            var outerGridLength = ConvertToAbsolutePixel(gridSize);
            var innerGridLength = ConvertToAbsolutePixel(innerGridSize);
            // Skia's y grows downward, so centre plus half is the bottom edge of the square. With
            // centre (540, 960) and half size 75, the square spans x 465 to 615 and y 885 to 1035.
            var innerStartX = horizontalCenter - ConvertToAbsolutePixel(halfGridSize);
            var innerStartY = verticalCenter + ConvertToAbsolutePixel(halfGridSize);
            var innerStopX = horizontalCenter + ConvertToAbsolutePixel(halfGridSize);
            var innerStopY = verticalCenter - ConvertToAbsolutePixel(halfGridSize);

            CreateOuterGrid(canvas, paint, rightCornerX, bottomCornerY, outerMargin, outerGridLength);
            CreateInnerGrid(canvas, paint, innerStartX, innerStopX, innerStartY, innerStopY, innerGridLength);
        }

        /// <summary>
        /// Each corner gets two lines from the same point, one across and one down or up, forming
        /// an L that opens into the frame. For the left and top corners the arm ends at margin plus
        /// length, for example 60 + 150 = 210.
        /// </summary>
        private void CreateOuterGrid(SKCanvas canvas, SKPaint paint, int rightCornerX, int bottomCornerY, int margin, int outerLength)
        {
            var outerLineLength = margin + outerLength;

            //Top left cornen
            canvas.DrawLine(margin, margin, outerLineLength, margin, paint);
            canvas.DrawLine(margin, margin, margin, outerLineLength, paint);
            //Top right cornen
            canvas.DrawLine(rightCornerX, margin, rightCornerX - outerLength, margin, paint);
            canvas.DrawLine(rightCornerX, margin, rightCornerX, outerLineLength, paint);
            //Bottom left cornen
            canvas.DrawLine(margin, bottomCornerY, outerLineLength, bottomCornerY, paint);
            canvas.DrawLine(margin, bottomCornerY, margin, bottomCornerY - outerLength, paint);
            //Bottom right cornen
            canvas.DrawLine(rightCornerX, bottomCornerY, rightCornerX - outerLength, bottomCornerY, paint);
            canvas.DrawLine(rightCornerX, bottomCornerY, rightCornerX, bottomCornerY - outerLength, paint);
        }

        /// <summary>
        /// Draws the same four L shapes at the corners of the centred square. Callers pass the
        /// larger y as bottomY, so arms from topY grow down and arms from bottomY grow up.
        /// </summary>
        private void CreateInnerGrid(SKCanvas canvas, SKPaint paint, int leftX, int rightX, int bottomY, int topY, int innerLength)
        {
            //Top left cornen
            canvas.DrawLine(leftX, topY, leftX + innerLength, topY, paint);
            canvas.DrawLine(leftX, topY, leftX, topY + innerLength, paint);
            //Top right cornen
            canvas.DrawLine(rightX, topY, rightX - innerLength, topY, paint);
            canvas.DrawLine(rightX, topY, rightX, topY + innerLength, paint);
            //Bottom left cornen
            canvas.DrawLine(leftX, bottomY, leftX + innerLength, bottomY, paint);
            canvas.DrawLine(leftX, bottomY, leftX, bottomY - innerLength, paint);
            //Bottom right corner
            canvas.DrawLine(rightX, bottomY, rightX - innerLength, bottomY, paint);
            canvas.DrawLine(rightX, bottomY, rightX, bottomY - innerLength, paint);
        }

        /// <summary>
        ///     Converts UI to pixels, which is better in order to get very high resolution for grid.
        ///     Based on the device screen size.
        /// </summary>
        /// <param name="value">Value for example here size of the grid in UI size.</param>
        /// <returns>Value that is based on scaling factor of device.</returns>
        private int ConvertToAbsolutePixel(int value)
        {
            // The product is cast to int, which drops any fraction: 20 at density 2.625 gives
            // 52.5, which becomes 52.
            var density = DeviceDisplay.MainDisplayInfo.Density;

            return (int)(value * density);
        }
    }
}
