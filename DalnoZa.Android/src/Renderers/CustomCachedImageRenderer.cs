/*
 * Replaces the FFImageLoading CachedImage renderer on Android so that bitmap images can be drawn
 * with rounded corners, using a CornerRadius attached property. It also maps the
 * IsInAccessibleTree automation property onto the view's ImportantForAccessibility. The
 * ElementChanged handler caches the current element and applies the accessibility setting. Later
 * property changes either redraw the view or apply the accessibility setting again. Drawing with a
 * radius paints the bitmap through a shader whose matrix scales and centers it to fill the view.
 */
using Android.Content;
using Android.Widget;
using FFImageLoading.Forms;
using FFImageLoading.Forms.Platform;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System.ComponentModel;
using DalnoZa.Extensions;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

[assembly: Xamarin.Forms.ExportRenderer(typeof(FFImageLoading.Forms.CachedImage), typeof(DalnoZa.Android.Renderers.CustomCachedImageRenderer))]
namespace DalnoZa.Android.Renderers
{
    #pragma warning disable 618

    /// <summary>
    /// This was done to override the default ImportanceAccessibility behavior.
    /// </summary>
    public class CustomCachedImageRenderer : CachedImageFastRenderer
    {
        /// <summary>
        /// Element that the drawing and accessibility code read from; it stays null until
        /// ElementChanged supplies a CachedImage.
        /// </summary>
        private CachedImage _element;

         public CustomCachedImageRenderer(Context context) : base(context)
	     {
	         ElementChanged += OnElementChanged;
	     }
         
         private void OnElementChanged(object sender, VisualElementChangedEventArgs e)
         {
             _element = e.NewElement as CachedImage;
             if (_element != null)
             {
                 UpdateImportantForAccessibility();
             }
         }
 
         protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
         {
             base.OnElementPropertyChanged (sender, e);
 
             // Invalidate schedules OnDraw, so a new radius takes effect on the next draw.
             if (e.PropertyName == CachedImageExtensions.CornerRadiusProperty.PropertyName)
             {
                 Invalidate();
             }
             else if (e.PropertyName == AutomationProperties.IsInAccessibleTreeProperty.PropertyName)
             {
                 UpdateImportantForAccessibility();
             }
         }
 
         protected override void OnDraw(Canvas canvas)
         {
             Drawable drawable = Drawable;
             // Non-bitmap drawables and a zero radius use the default drawing, so the rounded path
             // only handles plain bitmaps.
             if (drawable == null || !(drawable is BitmapDrawable) || CachedImageExtensions.GetCornerRadius(_element) == 0)
             {
                        base.OnDraw(canvas);
                        return;
             }
             ScaleType scaleType = GetScaleType();
 
             var bitmapDrawable = ((BitmapDrawable)drawable);
 
             Paint paint = new Paint();
             paint.AntiAlias = true;
             // Clamp extends edge pixels instead of repeating the image, though the center-crop
             // matrix normally makes the bitmap cover the whole view.
             BitmapShader shader = new BitmapShader(bitmapDrawable.Bitmap, Shader.TileMode.Clamp, Shader.TileMode.Clamp);
             shader.SetLocalMatrix(SetUpScaleType(bitmapDrawable.Bitmap));
             paint.SetShader(shader);
             // The corner radius is held in device-independent units and is converted to pixels
             // here.
             float radius = Context.ToPixels(CachedImageExtensions.GetCornerRadius(_element));
             RectF rect = new RectF(0, 0, Width, Height);
             canvas.DrawRoundRect(rect, radius, radius, paint);
         }
         /// <summary>
         /// Builds a center-crop matrix: the bitmap is scaled to cover the view on both axes and
         /// the overflow is split evenly. For a 200x100 bitmap in a 100x100 view, 200*100 &gt;
         /// 100*100, so scale is 1 and dx is (100 - 200) * 0.5 = -50, which crops 50 px from each
         /// side.
         /// </summary>
         private Matrix SetUpScaleType(Bitmap bitmap)
         {
             if (bitmap == null)
             {
                 return null;
             }
             Matrix matrix = new Matrix();
             float scale;
             float dx = 0, dy = 0;
             if (bitmap.Width * Height > Width * bitmap.Height)
             {
                 scale = (float)Height / (float)bitmap.Height;
                 dx = (Width - bitmap.Width * scale) * 0.5f;
             }
             else
             {
                 scale = (float)Width / (float)bitmap.Width;
                 dy = (Height - bitmap.Height * scale) * 0.5f;
             }
 
             matrix.SetScale(scale, scale);
             // Adding 0.5 before truncating rounds the translation to whole pixels.
             matrix.PostTranslate((int)(dx + 0.5f), (int)(dy + 0.5f));
             return matrix;
         }
         
         private void UpdateImportantForAccessibility()
         {
             if (_element == null)
             {
                 return;
             }

             // True maps to Yes and false to No. A null value maps to Auto, which leaves the
             // choice to Android.
             var isInAccessibleTree = (bool?)_element.GetValue(AutomationProperties.IsInAccessibleTreeProperty);
             if (isInAccessibleTree != null)
             {
                 ImportantForAccessibility = (isInAccessibleTree.Value
                     ? ImportantForAccessibility.Yes
                     : ImportantForAccessibility.No);
             }
             else
             {
                 ImportantForAccessibility = ImportantForAccessibility.Auto;
             }
         }
     }
 }
