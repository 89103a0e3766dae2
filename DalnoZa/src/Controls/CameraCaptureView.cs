using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A camera preview, live while IsRunning; CaptureAsJpeg asks the platform renderer for a
    /// photo and gives the path of the JPEG file, or null when none could be taken.
    /// </summary>
    public class CameraCaptureView : View
    {
        public static readonly BindableProperty IsRunningProperty =
            BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(CameraCaptureView), false, BindingMode.TwoWay);

        public bool IsRunning
        {
            get => (bool)GetValue(IsRunningProperty);
            set => SetValue(IsRunningProperty, value);
        }

        /// <summary>
        /// Raised for the platform renderer; the first handler marks the request handled.
        /// </summary>
        public event EventHandler<CaptureEventArgs> OnCaptureInternal;

        public Task<string> CaptureAsJpeg()
        {
            var args = new CaptureEventArgs();
            OnCaptureInternal?.Invoke(this, args);

            // Nothing took the request: there is no camera to take a photo with.
            if (!args.Handled)
            {
                return Task.FromResult<string>(null);
            }

            return args.TaskCompletionSource.Task;
        }
    }

    public class CaptureEventArgs : EventArgs
    {
        public TaskCompletionSource<string> TaskCompletionSource { get; } = new TaskCompletionSource<string>();

        public bool Handled { get; set; }
    }
}
