// Stand-in for FFImageLoading.Forms' CachedImage (no registry serves it): a Forms image view that
// loads its source through ImageService (retrying as RetryCount and RetryDelay say) and raises
// Success once the image is loaded and decodes. There is no screen; the loaded image is kept, and
// GetImageAsJpgAsync encodes it again.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CachedImage)bindable).Load((ImageSource)newValue));

        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(CachedImage), Aspect.AspectFit);

        /// <summary>
        /// This stub stores the value but never applies it, whereas the real view downsamples the
        /// loaded image to its own size when this is true.
        /// </summary>
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty RetryCountProperty =
            BindableProperty.Create(nameof(RetryCount), typeof(int), typeof(CachedImage), 3);

        public static readonly BindableProperty RetryDelayProperty =
            BindableProperty.Create(nameof(RetryDelay), typeof(int), typeof(CachedImage), 250);

        Task<byte[]> _image = Task.FromResult<byte[]>(null);

        public event EventHandler<CachedImageEvents.SuccessEventArgs> Success;

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        public int RetryCount
        {
            get => (int)GetValue(RetryCountProperty);
            set => SetValue(RetryCountProperty, value);
        }

        /// <summary>Milliseconds between two tries.</summary>
        public int RetryDelay
        {
            get => (int)GetValue(RetryDelayProperty);
            set => SetValue(RetryDelayProperty, value);
        }

        /// <summary>
        /// The shown image as JPEG; a width or height of 0 keeps the image's own. Null while no image
        /// is shown.
        /// </summary>
        public async Task<byte[]> GetImageAsJpgAsync(int quality, int desiredWidth, int desiredHeight)
        {
            var image = await _image.ConfigureAwait(false);
            return image == null ? null : ImageEncoder.Encode(image, SKEncodedImageFormat.Jpeg, quality, desiredWidth, desiredHeight);
        }

        void Load(ImageSource source)
        {
            var retries = RetryCount;
            var delay = RetryDelay;
            var load = source == null ? Task.FromResult<byte[]>(null) : Task.Run(() => LoadAsync(source, retries, delay));
            _image = load;
            load.ContinueWith(t =>
            {
                if (t.Status == TaskStatus.RanToCompletion && t.Result != null && _image == load)
                    Success?.Invoke(this, new CachedImageEvents.SuccessEventArgs());
            }, TaskScheduler.Default);
        }

        /// <summary>Loads and decodes the image; null when every try failed.</summary>
        static async Task<byte[]> LoadAsync(ImageSource source, int retries, int delay)
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    var bytes = await ReadAsync(source).ConfigureAwait(false);
                    using (var bitmap = SKBitmap.Decode(bytes))
                        if (bitmap != null)
                            return bytes;
                }
                catch (Exception) when (attempt < retries)
                {
                }
                catch (Exception)
                {
                    return null;
                }

                if (attempt >= retries)
                    return null;
                await Task.Delay(delay).ConfigureAwait(false);
            }
        }

        static async Task<byte[]> ReadAsync(ImageSource source)
        {
            switch (source)
            {
                case UriImageSource uri:
                    return await ImageService.Instance.LoadAsync(uri.Uri.ToString()).ConfigureAwait(false);
                case FileImageSource file:
                    return await ImageService.Instance.LoadAsync(file.File).ConfigureAwait(false);
                case StreamImageSource stream:
                    using (var input = await stream.Stream(CancellationToken.None).ConfigureAwait(false))
                    using (var copy = new MemoryStream())
                    {
                        await input.CopyToAsync(copy).ConfigureAwait(false);
                        return copy.ToArray();
                    }
                default:
                    throw new NotSupportedException(source.GetType().Name);
            }
        }
    }

    public static class CachedImageEvents
    {
        /// <summary>
        /// This class carries no data in this stub, whereas the real success arguments give the
        /// image information and the loading result.
        /// </summary>
        public class SuccessEventArgs : EventArgs
        {
        }
    }
}
