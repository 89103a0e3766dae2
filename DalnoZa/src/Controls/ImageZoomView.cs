/*
 * Shows a bitmap loaded from ImageUri on a Skia canvas and lets the user pan it with one finger
 * and pinch-zoom it with two. Setting ImageUri runs LoadImage, which fetches the image through
 * FFImageLoading, decodes it into _bitmap and requests a repaint. The first paint after a reset
 * computes _matrixOriginal, the fit-and-center transform. Later paints clamp _matrix so the image
 * edges cannot be dragged inside the fitted bounds. Touch events track each finger in
 * _touchDictionary, and Manipulate turns finger movement into a pan or a scale on _matrix.
 * InitTouch resets this state whenever the image or the view size changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FFImageLoading;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    public class ImageZoomView : SKCanvasView
    {
        /// <summary>
        /// Upper zoom limit as a multiple of the fitted scale in _matrixOriginal, enforced in
        /// Manipulate.
        /// </summary>
        const float MaxScale = 6;

        public static readonly BindableProperty ImageUriProperty =
            BindableProperty.Create(
                nameof(ImageUri),
                typeof(string),
                typeof(ImageZoomView),
                default(string),
                BindingMode.OneWay);

        /// <summary>
        /// Active touches keyed by touch id; Manipulate treats one entry as a pan and two or more
        /// as a pinch.
        /// </summary>
        Dictionary<long, TouchManipulationInfo> _touchDictionary;
        /// <summary>
        /// False until OnPaintSurface has computed _matrixOriginal for the current bitmap and view
        /// size; InitTouch clears it so the next paint refits the image.
        /// </summary>
        bool _isMatrixOriginalSet;
        /// <summary>
        /// Fit-and-center transform; its scale is the minimum zoom and its translation is the outer
        /// limit for panning.
        /// </summary>
        SKMatrix _matrixOriginal;
        /// <summary>
        /// Current transform used for drawing; it starts as a copy of _matrixOriginal.
        /// </summary>
        SKMatrix _matrix;
        SKBitmap _bitmap;

        public string ImageUri
        {
            get => (string)GetValue(ImageUriProperty);
            set
            {
                // Ordinal comparison skips redundant sets, so an unchanged URI does not start
                // another load.
                if (string.Equals(ImageUri, value, StringComparison.Ordinal))
                    return;

                SetValue(ImageUriProperty, value);
                OnPropertyChanged(nameof(ImageUri));
            }
        }

        public ImageZoomView()
        {
            InitTouch();
            // SkiaSharp delivers OnTouch calls only when touch events are enabled.
            EnableTouchEvents = true;
        }

        void InitTouch()
        {
            _isMatrixOriginalSet = false;
            _matrix = SKMatrix.MakeIdentity();
            _matrixOriginal = SKMatrix.MakeIdentity();
            _touchDictionary = new Dictionary<long, TouchManipulationInfo>();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // A new URI starts a load whose task is not awaited here, so loads can overlap;
            // LoadImage compares URIs to drop stale results.
            if (propertyName == nameof(ImageUri))
            {
                LoadImage();
                return;
            }
            
            // A new size invalidates the fitted transform, so matrices and touches are reset and
            // the next paint fits the image again.
            if (propertyName == nameof(Width) || propertyName == nameof(Height))
            {
                InitTouch();
                InvalidateSurface();
                return;
            }
        }

        /// <summary>
        /// The old bitmap is released and the transform reset before any await, so the view paints
        /// blank while loading; an empty URI stops at that point.
        /// </summary>
        async Task LoadImage()
        {
            // Captured before awaiting so the finished result can be checked against the
            // property's value at that time.
            var imageUri = ImageUri;

            _bitmap?.Dispose();
            _bitmap = null;
            
            InitTouch();

            if (string.IsNullOrEmpty(imageUri))
            {
                InvalidateSurface();
                return;
            }

            var key = ImageService.Instance.Config.MD5Helper.MD5(imageUri);
            var isInCache = await ImageService.Instance.Config.DiskCache.ExistsAsync(key);

            try
            {
                // The image is fetched through FFImageLoading, re-encoded as a JPEG stream at
                // quality 100, and then decoded by Skia.
                using (var bitmapStream = await ImageService.Instance.LoadUrl(imageUri).AsJPGStreamAsync(100))
                {
                    var bitmap = SKBitmap.Decode(bitmapStream);
                    // If ImageUri changed while this load was awaiting, the decoded bitmap belongs
                    // to a stale request and is disposed so the newer load wins.
                    if (!string.Equals(imageUri, ImageUri, StringComparison.Ordinal))
                    {
                        bitmap?.Dispose();
                        return;
                    }

                    // Releases any bitmap another load assigned since the reset before this one
                    // takes ownership.
                    _bitmap?.Dispose();
                    _bitmap = bitmap;
                }
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                // Runs on success, on failure and on the stale-result return, so the view always
                // repaints with whatever _bitmap holds; after a swallowed failure that is nothing.
                InvalidateSurface();
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            var canvas = e.Surface.Canvas;
            var info = e.Info;
            canvas.Clear();
            if (_bitmap == null)
                return;
            var displayWidth = (float)info.Width;
            var displayHeight = (float)info.Height;
            var canvasWidth = (float)_bitmap.Width;
            var canvasHeight = (float)_bitmap.Height;
            if (!_isMatrixOriginalSet)
            {
                _isMatrixOriginalSet = true;
                // Wider-than-display images fit the width, others fit the height. Example: a
                // 2000x1000 bitmap in a 1000x1000 view has ratio 2 > 1, so the scale is 1000/2000
                // = 0.5.
                var scaleX = (canvasWidth / canvasHeight) > (displayWidth / displayHeight) ? (displayWidth / canvasWidth) : (displayHeight / canvasHeight);
                _matrixOriginal = SKMatrix.MakeIdentity();
                _matrixOriginal.ScaleX = scaleX;
                _matrixOriginal.ScaleY = scaleX;
                // Centers the scaled image; in the example TransX = (1000 - 1000)/2 = 0 and TransY
                // = (1000 - 500)/2 = 250.
                _matrixOriginal.TransX = (displayWidth - (scaleX * canvasWidth)) / 2;
                _matrixOriginal.TransY = (displayHeight - (scaleX * canvasHeight)) / 2;
                _matrix = _matrixOriginal;
            }
            else
            {
                // The left and top edges may not move past their fitted position.
                if (_matrix.TransX > _matrixOriginal.TransX)
                    _matrix.TransX = _matrixOriginal.TransX;

                if (_matrix.TransY > _matrixOriginal.TransY)
                    _matrix.TransY = _matrixOriginal.TransY;

                // The right edge may not come inside its fitted position. At scale 1 in the
                // 2000-wide example, cropRight = 1000 - (2000 + 0) = -1000, so TransX stays
                // between -1000 and 0.
                var cropRight = displayWidth - ((_matrix.ScaleX * canvasWidth) + _matrixOriginal.TransX);
                if (_matrix.TransX < cropRight)
                    _matrix.TransX = cropRight;

                var cropBottom = displayHeight - ((_matrix.ScaleY * canvasHeight) + _matrixOriginal.TransY);
                if (_matrix.TransY < cropBottom)
                    _matrix.TransY = cropBottom;
            }

            // Restores the canvas matrix after drawing so the transform does not carry over to
            // later drawing on this canvas.
            using (new SKAutoCanvasRestore(canvas))
            { 
                canvas.SetMatrix(_matrix);
                canvas.DrawBitmap(_bitmap, SKPoint.Empty);
            }
        }

        protected override void OnTouch(SKTouchEventArgs e)
        {
            // Touches are ignored until a bitmap has loaded. Setting Handled on Pressed is what
            // makes SkiaSharp keep sending Moved and Released events for that touch.
            if (_bitmap == null)
                return;

            switch (e.ActionType)
            {
                case SKTouchAction.Pressed: // Start manipulation
                    _touchDictionary.Add(e.Id, new TouchManipulationInfo
                    {
                        PreviousPoint = e.Location,
                        NewPoint = e.Location
                    });
                    e.Handled = true;
                    break;

                case SKTouchAction.Moved: // Manipulate
                    if (_touchDictionary.TryGetValue(e.Id, out var touchManipulationInfo))
                    {
                        // An unchanged location would give Manipulate a zero step, so it is
                        // skipped.
                        if (!e.Location.Equals(touchManipulationInfo.NewPoint))
                        {
                            // NewPoint is set before Manipulate so the movement is applied, and
                            // PreviousPoint is advanced afterwards so the next move measures only
                            // the new step.
                            touchManipulationInfo.NewPoint = e.Location;
                            Manipulate();

                            touchManipulationInfo.PreviousPoint = touchManipulationInfo.NewPoint;
                            touchManipulationInfo.HasEverMoved = true;
                        }

                        InvalidateSurface();
                        e.Handled = true;
                    }

                    break;
                    
                case SKTouchAction.Released: // End manipulation
                    if (_touchDictionary.TryGetValue(e.Id, out var tmi))
                    {
                        tmi.NewPoint = e.Location;
                        // Applies the lifted finger's last movement before its entry is removed.
                        Manipulate();
                        _touchDictionary.Remove(e.Id);
                        InvalidateSurface();
                        e.Handled = true;
                    }

                    break;
                    
                case SKTouchAction.Cancelled: // Remove the touch without manipulation
                    if (_touchDictionary.ContainsKey(e.Id))
                    {
                        _touchDictionary.Remove(e.Id);
                        InvalidateSurface();
                        e.Handled = true;
                    }

                    break;
            }
        }
        
        /// <summary>
        /// Manipulate builds a pan or a scale from each touch's PreviousPoint-to-NewPoint step and
        /// composes it onto _matrix. The result is kept only if the zoom stays between the fitted
        /// scale and MaxScale times it.
        /// </summary>
        void Manipulate()
        {
            var touchManipulationInfos = new TouchManipulationInfo[_touchDictionary.Count];
            _touchDictionary.Values.CopyTo(touchManipulationInfos, 0);
            var manipulationMatrix = SKMatrix.MakeIdentity();
            if (touchManipulationInfos.Length == 1) // One-finger manipulation (pan)
            {
                var oldPoint = touchManipulationInfos[0].PreviousPoint;
                var delta = touchManipulationInfos[0].NewPoint - oldPoint;
                SKMatrix.PostConcat(ref manipulationMatrix, SKMatrix.MakeTranslation(delta.X, delta.Y));
            }
            else if (touchManipulationInfos.Length >= 2) // Two-finger manipulation (zoom)
            {
                // The pivot is the first touch if it did not move, otherwise the second one
                var pivotIndex = touchManipulationInfos[0].NewPoint == touchManipulationInfos[0].PreviousPoint ? 0 : 1;
                // When more than two touches are active, only the first two are used.
                var pivotPoint = touchManipulationInfos[pivotIndex].NewPoint;

                // The other touch is the one that moved
                var movedNewPoint = touchManipulationInfos[1 - pivotIndex].NewPoint;
                var oldVector = touchManipulationInfos[1 - pivotIndex].PreviousPoint - pivotPoint;
                var newVector = movedNewPoint - pivotPoint;

                // Ratio of the moved finger's distance from the pivot; 100 before and 150 after
                // gives 1.5. The scale is applied about the pivot, so that point stays fixed on
                // screen.
                var scale = Magnitude(newVector) / Magnitude(oldVector);
                // A zero old distance yields infinity, and zero for both yields NaN; in these
                // cases no scale is applied.
                if (!float.IsNaN(scale) && !float.IsInfinity(scale))
                    SKMatrix.PostConcat(ref manipulationMatrix, SKMatrix.MakeScale(scale, scale, pivotPoint.X, pivotPoint.Y));
            }

            var tempMatrix = _matrix;
            SKMatrix.PostConcat(ref tempMatrix, manipulationMatrix);
            // The whole step, pan included, is dropped when the scale would leave the allowed
            // range. Checking ScaleX alone is enough because both axes always get the same factor.
            if (tempMatrix.ScaleX < _matrixOriginal.ScaleX || tempMatrix.ScaleX > _matrixOriginal.ScaleX * MaxScale)
                return;

            _matrix = tempMatrix;
        }

        float Magnitude(SKPoint point)
        {
            // Euclidean length of the vector.
            return (float)Math.Sqrt(Math.Pow(point.X, 2) + Math.Pow(point.Y, 2));
        }
    }
}
