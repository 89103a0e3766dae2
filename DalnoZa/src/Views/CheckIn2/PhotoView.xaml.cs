/*
 * Code-behind for a check-in step where the user captures a photo from a live camera preview, can
 * retake it, and submits it to the view model as a base64 JPEG string. The TakeButton text acts as
 * the state flag: "Take" means the preview is live, and "Retake" means a captured photo is on
 * screen. Each click handler uses the view model's IsBusy flag as a reentrancy guard and clears it
 * in a finally block.
 */
using DalnoZa.Controls;
using System;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public partial class PhotoView : CheckInTemplatedView
    {
        public PhotoView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Restart the preview only when no captured photo is shown, so returning to the view
            // keeps a pending photo visible.
            if (this.TakeButton.Text == "Take")
            {
                this.CameraView.IsRunning = true;
            }
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Stop the preview every time the view leaves; OnViewAppearing decides whether to
            // restart it.
            this.CameraView.IsRunning = false;
        }

        private async void Back_Clicked(object sender, EventArgs e)
        {
            var viewModel = this.BindingContext as PhotoViewModel;
            if (viewModel == null)
            {
                return;
            }

            // A second tap that arrives while an earlier handler is still awaiting is dropped.
            if (viewModel.IsBusy)
            {
                return;
            }
            viewModel.IsBusy = true;

            try
            {
                this.SendAutoResetPulse();

                this.WarningLabel.IsVisible = false;

                await viewModel.OnBack();
            }
            finally
            {
                viewModel.IsBusy = false;
            }
        }

        private async void Take_Clicked(object sender, EventArgs e)
        {
            var viewModel = this.BindingContext as PhotoViewModel;
            if (viewModel == null)
            {
                return;
            }

            if (viewModel.IsBusy)
            {
                return;
            }
            viewModel.IsBusy = true;

            try
            {
                this.SendAutoResetPulse();

                this.WarningLabel.IsVisible = false;


                // The preview state picks the action: a running preview means this tap captures,
                // and a stopped one means it discards the photo and resumes the preview.
                if (CameraView.IsRunning)
                {
                    var imagePath = await this.CameraView.CaptureAsJpeg();
                    // A null path leaves the preview running and the text "Take", so the user can
                    // simply tap again.
                    if (imagePath != null)
                    {
                        var imageSource = ImageSource.FromFile(imagePath);

                        this.PhotoImage.Source = imageSource;
                        this.PhotoImage.IsVisible = true;

                        CameraView.IsRunning = false;
                        this.TakeButton.Text = "Retake";
                    }
                }
                else
                {
                    CameraView.IsRunning = true;
                    this.PhotoImage.IsVisible = false;
                    this.PhotoImage.Source = null;
                    this.TakeButton.Text = "Take";
                }
            }
            finally
            {
                viewModel.IsBusy = false;
            }
        }

        private async void Ok_Clicked(object sender, EventArgs e)
        {
            var viewModel = this.BindingContext as PhotoViewModel;
            if (viewModel == null)
            {
                return;
            }

            if (viewModel.IsBusy)
            {
                return;
            }
            viewModel.IsBusy = true;

            try
            {
                this.SendAutoResetPulse();

                // With no photo on screen, show the warning and stop; the finally block still
                // clears IsBusy.
                if (this.PhotoImage.Source == null || this.PhotoImage.Source.ToString() == string.Empty)
                {
                    this.WarningLabel.IsVisible = true;
                    return;
                }
                else
                {
                    this.WarningLabel.IsVisible = false;
                }

                var imageData = await this.PhotoImage.GetImageAsJpgAsync(90, 0, 0);

                // OnOk receives the encoded image as a base64 string rather than raw bytes.
                var imageBase64 = Convert.ToBase64String(imageData);

                await viewModel.OnOk(imageBase64);
            }
            finally
            {
                viewModel.IsBusy = false;
            }
        }
    }
}
