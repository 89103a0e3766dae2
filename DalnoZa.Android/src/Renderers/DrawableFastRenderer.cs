/*
 * A fast renderer for DrawableView: the renderer is itself the native Android View, with no
 * wrapping control. It paints a GradientDrawable background holding either a solid color or a
 * top-to-bottom gradient, with separate corner radii. SetElement validates the element, moves the
 * PropertyChanged subscription to it, creates the layout tracker once, and then applies color
 * before corner radius. That order matters, because radii are set only on a GradientDrawable
 * background, which UpdateColor installs. Touches are never consumed.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using DalnoZa.Android.Extensions;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Controls.DrawableView), typeof(DalnoZa.Android.Renderers.DrawableFastRenderer))]
namespace DalnoZa.Android.Renderers
{
    public sealed class DrawableFastRenderer : View,
        IVisualElementRenderer, IViewRenderer
    {
        /// <summary>
        /// Holds the view's original LabelFor, captured on the first SetLabelFor call, so a later
        /// null id restores it.
        /// </summary>
        private int? _defaultLabelFor;
        private bool _isDisposed;
        private VisualElementTracker _tracker;
        /// <summary>
        /// A single drawable is created lazily and reused across all color and radius updates.
        /// </summary>
        private GradientDrawable _backgroundDrawable;

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

        public DrawableFastRenderer(Context context) : base(context)
        {
            Initialize();
        }

        public VisualElement Element => DrawableView;

        View IVisualElementRenderer.View => this;

        ViewGroup IVisualElementRenderer.ViewGroup => null;

        VisualElementTracker IVisualElementRenderer.Tracker => _tracker;

        private DrawableView DrawableView { get; set; }

        SizeRequest IVisualElementRenderer.GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            Context context = Context;

            // The desired size ignores both constraints and is always one device-independent unit
            // square in pixels; at density 3 this is 3 by 3.
            return new SizeRequest(new Size((double)context.ToPixels(1), (double)context.ToPixels(1)));
        }

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            if (element == null)
            {
                throw new System.ArgumentNullException(nameof(element));
            }

            // Only DrawableView elements are accepted, because the color and radius properties
            // below are read from that type.
            if (!(element is DrawableView))
            {
                throw new System.ArgumentException($"element must be of type {nameof(DrawableView)}");
            }

            var oldElement = DrawableView;
            DrawableView = (DrawableView)element;

            Performance.Start(out string reference);
            if (oldElement != null)
            {
                // Moving the subscription keeps property changes from an old element from
                // repainting this view.
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            }

            element.PropertyChanged += OnElementPropertyChanged;


            // The tracker is created only once, so later SetElement calls reuse it.
            if (_tracker == null)
            {
                SetTracker(new VisualElementTracker(this));
            }
            OnElementChanged(new ElementChangedEventArgs<DrawableView>(oldElement as DrawableView, DrawableView));

            Performance.Stop(reference);
        }

        void IVisualElementRenderer.SetLabelFor(int? id)
        {
            if (_defaultLabelFor == null)
            {
                _defaultLabelFor = LabelFor;
            }

            // Example: with an original LabelFor of 5, SetLabelFor(9) sets 9 and a later
            // SetLabelFor(null) sets 5 again.
            LabelFor = (int)(id ?? _defaultLabelFor);
        }

        void IVisualElementRenderer.UpdateLayout()
        {
            var reference = System.Guid.NewGuid().ToString();
            _tracker?.UpdateLayout();
        }

        void IViewRenderer.MeasureExactly()
        {
            DalnoZa.Android.Extensions.ReflectionExtensions.ViewRenderer_MeasureExactly(this, Element, Context);
        }

        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            // Marking disposed first makes repeated calls return early, and stops OnElementChanged
            // from styling a disposed view.
            _isDisposed = true;

            if (disposing)
            {
                _tracker?.Dispose();

                _backgroundDrawable?.Dispose();
                _backgroundDrawable = null;

                if (Element != null)
                {
                    Element.PropertyChanged -= OnElementPropertyChanged;

                    // The element's renderer link is cleared only if it still points here, so a
                    // newer renderer for the same element is left in place.
                    if (Platform.GetRenderer(Element) == this)
                    {
                        Platform.SetRenderer(Element, null);
                    }
                }
            }

            base.Dispose(disposing);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Returning false lets touches fall through to views beneath or to the parent.
            return false;
        }

        private void OnElementChanged(ElementChangedEventArgs<DrawableView> e)
        {
            if (e.NewElement != null)
            {
                if (!_isDisposed)
                {
                    this.EnsureId();

                    // Color must come before corner radius, since UpdateCornerRadius needs the
                    // GradientDrawable background that UpdateColor sets.
                    UpdateColor();
                    UpdateCornerRadius();
                }
            }

            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(e.OldElement, e.NewElement));
        }

        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any of the three color properties triggers a full recomputation of the background
            // color.
            if (e.PropertyName == DrawableView.ColorProperty.PropertyName
                || e.PropertyName == DrawableView.StartColorProperty.PropertyName
                || e.PropertyName == DrawableView.EndColorProperty.PropertyName)
            {
                UpdateColor();
            }
            else if (e.PropertyName == DrawableView.CornerRadiusProperty.PropertyName)
            {
                UpdateCornerRadius();
            }

            // Listeners hear about the change only after the native view has been updated.
            ElementPropertyChanged?.Invoke(this, e);
        }

        private void SetTracker(VisualElementTracker tracker)
        {
            _tracker = tracker;
        }

        private void Initialize()
        {
            SoundEffectsEnabled = false;
            Tag = this;
        }

        private void UpdateColor()
        {
            Color color = DrawableView.Color;
            Color startColor = DrawableView.StartColor;
            Color endColor = DrawableView.EndColor;

            if (_backgroundDrawable == null)
            {
                _backgroundDrawable = new GradientDrawable();
            }

            // Color takes precedence. A gradient needs both StartColor and EndColor set; otherwise
            // the background is transparent. For example, Color Default with only StartColor set
            // gives a transparent background.
            if (color != Color.Default)
            {
                _backgroundDrawable.SetColor((int)color.ToAndroid());
            }
            else if (startColor != Color.Default && endColor != Color.Default)
            {
                _backgroundDrawable.SetOrientation(GradientDrawable.Orientation.TopBottom);
                _backgroundDrawable.SetColors(new int[] { startColor.ToAndroid().ToArgb(), endColor.ToAndroid().ToArgb() });
                _backgroundDrawable.SetGradientType(GradientType.LinearGradient);
            }
            else
            {
                // Color is Default on this branch, so the Transparent fallback is what gets
                // applied.
                _backgroundDrawable.SetColor((int)color.ToAndroid(Color.Transparent));
            }

            this.SetBackground(_backgroundDrawable);
        }

        private void UpdateCornerRadius()
        {
            CornerRadius cornerRadius = DrawableView.CornerRadius;

            // Corner radii are applied only when the background is a GradientDrawable, so they
            // need an UpdateColor call first.
            if (Background is GradientDrawable background)
            {
                float topLeft = Context.ToPixels(cornerRadius.TopLeft);
                float topRight = Context.ToPixels(cornerRadius.TopRight);
                float bottomRight = Context.ToPixels(cornerRadius.BottomRight);
                float bottomLeft = Context.ToPixels(cornerRadius.BottomLeft);

                // Android expects eight values, an x/y pair for each corner, clockwise from
                // top-left. A TopLeft of 8 at density 2 gives 16, 16 as the first pair.
                var radii = new float[] { topLeft, topLeft, topRight, topRight, bottomRight, bottomRight, bottomLeft, bottomLeft };

                background.SetCornerRadii(radii);
            }
        }
    }

    /// <summary>
    /// Encodes and decodes Android measure specs, where the top two bits hold the mode and the
    /// lower 30 bits hold the size.
    /// </summary>
    internal static class MeasureSpecFactory
    {
        public static int GetSize(int measureSpec)
        {
            const int modeMask = 0x3 << 30;
            // Example: an Exactly spec for 300 (0x40000000 plus 300) gives 300 once the mode bits
            // are masked off.
            return measureSpec & ~modeMask;
        }

        public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
        {
            // The mode values already carry their shifted bits, so addition combines the two as
            // long as the size fits in 30 bits.
            return size + (int)mode;
        }
    }
}
