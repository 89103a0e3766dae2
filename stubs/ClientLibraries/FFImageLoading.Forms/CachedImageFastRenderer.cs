// Stand-in for FFImageLoading.Forms' Android renderer (FFImageLoading.Forms.Platform, no registry
// serves it): the image view of the headless device that holds its CachedImage and hands on the
// element's changes, as Forms' renderers do. The image itself is loaded by CachedImage; nothing is
// drawn.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

namespace FFImageLoading.Forms.Platform
{
    public class CachedImageFastRenderer : ImageView, IVisualElementRenderer
    {
        public CachedImageFastRenderer(Context context) : base(context)
        {
            Tracker = new VisualElementTracker(this);
        }

        public VisualElement Element { get; private set; }

        public VisualElementTracker Tracker { get; }

        public AView View => this;

        public ViewGroup ViewGroup => null;

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(oldElement, element));
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) => ElementPropertyChanged?.Invoke(this, e);

        public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint) => new SizeRequest(Size.Zero);

        public void SetLabelFor(int? id) => LabelFor = id ?? 0;

        public void UpdateLayout() => Tracker.UpdateLayout();
    }
}
