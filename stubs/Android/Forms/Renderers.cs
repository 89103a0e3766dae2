// Stand-in for the renderer side of Xamarin.Forms' Android backend: the interfaces, base classes
// and extension helpers that the app's renderers and effects build on, and the backend's own
// renderers of the core elements (registered below; the app's ExportRenderer ones take their
// place). A renderer here is a view of the headless device that holds its Forms element:
// SetElement hooks the element's property changes and calls OnElementChanged, packages the
// element's children (each gets its renderer, its view in the renderer's view group, as children
// come and go), and makes the renderer the element's effect control provider, so its effects
// attach, as on a device; a page renderer attached to a window makes its page appear. Nothing is
// measured or drawn.
using System;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Internals;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;
using Typeface = Android.Graphics.Typeface;

[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Page), typeof (Xamarin.Forms.Platform.Android.PageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Entry), typeof (Xamarin.Forms.Platform.Android.EntryRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Editor), typeof (Xamarin.Forms.Platform.Android.EditorRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Picker), typeof (Xamarin.Forms.Platform.Android.PickerRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Switch), typeof (Xamarin.Forms.Platform.Android.SwitchRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.ScrollView), typeof (Xamarin.Forms.Platform.Android.ScrollViewRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.NavigationPage), typeof (Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.CarouselPage), typeof (Xamarin.Forms.Platform.Android.AppCompat.CarouselPageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Button), typeof (Xamarin.Forms.Platform.Android.FastRenderers.ButtonRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Label), typeof (Xamarin.Forms.Platform.Android.FastRenderers.LabelRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Image), typeof (Xamarin.Forms.Platform.Android.FastRenderers.ImageRenderer))]

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}

	public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
	{
		public VisualElementChangedEventArgs (VisualElement oldElement, VisualElement newElement)
			: base (oldElement, newElement)
		{
		}
	}

	public interface IVisualElementRenderer : IRegisterable, IDisposable
	{
		VisualElement Element { get; }

		VisualElementTracker Tracker { get; }

		AView View { get; }

		ViewGroup ViewGroup { get; }

		event EventHandler<VisualElementChangedEventArgs> ElementChanged;

		event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

		SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint);

		void SetElement (VisualElement element);

		void SetLabelFor (int? id);

		void UpdateLayout ();
	}

	public interface IViewRenderer
	{
		void MeasureExactly ();
	}

	/// <summary>Keeps a renderer's native view in step with its element's bounds; nothing to lay out here.</summary>
	public class VisualElementTracker : IDisposable
	{
		public VisualElementTracker (IVisualElementRenderer renderer)
		{
			Renderer = renderer ?? throw new ArgumentNullException (nameof (renderer));
		}

		IVisualElementRenderer Renderer { get; }

		public void UpdateLayout ()
		{
		}

		public void Dispose ()
		{
		}
	}

	/// <summary>The element side that every renderer shares: the element, its change events, and their hooks.</summary>
	sealed class RendererElement<TElement> where TElement : VisualElement
	{
		VisualElementPackager packager;

		public TElement Element { get; private set; }

		public EventHandler<VisualElementChangedEventArgs> ElementChanged;

		public EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

		/// <summary>
		/// Takes the new element and hands both to onChanged; the old one's property changes are
		/// unhooked. Then the element's children are packaged (unless autoPackage is off) and the
		/// renderer becomes its effect control provider.
		/// </summary>
		public void Set (IVisualElementRenderer renderer, VisualElement element, PropertyChangedEventHandler onPropertyChanged, Action<ElementChangedEventArgs<TElement>> onChanged, bool autoPackage = false)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= onPropertyChanged;
			packager?.Dispose ();
			packager = null;
			Element = (TElement) element;
			if (Element != null)
				Element.PropertyChanged += onPropertyChanged;
			onChanged (new ElementChangedEventArgs<TElement> (old, Element));
			if (autoPackage && Element != null)
				packager = new VisualElementPackager (renderer);
			if (old != null && old.EffectControlProvider == renderer)
				old.EffectControlProvider = null;
			if (Element != null)
				Element.EffectControlProvider = (IEffectControlProvider) renderer;
		}

		/// <summary>The disposed renderer lets its element go: its property changes are unhooked and its children's renderers disposed.</summary>
		public void Release (PropertyChangedEventHandler onPropertyChanged)
		{
			packager?.Dispose ();
			packager = null;
			if (Element != null)
				Element.PropertyChanged -= onPropertyChanged;
		}

		public void RaiseChanged (object sender, ElementChangedEventArgs<TElement> e) => ElementChanged?.Invoke (sender, new VisualElementChangedEventArgs (e.OldElement, e.NewElement));

		public void RaisePropertyChanged (object sender, PropertyChangedEventArgs e) => ElementPropertyChanged?.Invoke (sender, e);
	}

	static class EffectUtilities
	{
		/// <summary>A platform effect of a renderer that is a view of its own (a fast one is its own control) gets the container and control it works on.</summary>
		public static void RegisterEffect (Effect effect, ViewGroup container, AView control)
		{
			if (effect is PlatformEffect platformEffect) {
				platformEffect.SetContainer (container);
				platformEffect.SetControl (control);
			}
		}
	}

	/// <summary>Gives each visual child of a renderer's element its renderer, the child's view in the renderer's view group, as children come and go.</summary>
	sealed class VisualElementPackager : IDisposable
	{
		readonly IVisualElementRenderer renderer;
		readonly VisualElement element;

		public VisualElementPackager (IVisualElementRenderer renderer)
		{
			this.renderer = renderer;
			element = renderer.Element;
			element.ChildAdded += OnChildAdded;
			element.ChildRemoved += OnChildRemoved;
			foreach (var child in element.LogicalChildren.OfType<VisualElement> ().ToArray ())
				AddChild (child);
		}

		void OnChildAdded (object sender, ElementEventArgs e)
		{
			if (e.Element is VisualElement child)
				AddChild (child);
		}

		void OnChildRemoved (object sender, ElementEventArgs e)
		{
			if (e.Element is VisualElement child)
				Platform.DisposeRenderer (child);
		}

		void AddChild (VisualElement child)
		{
			var childRenderer = Platform.GetRenderer (child);
			if (childRenderer == null) {
				childRenderer = Platform.CreateRendererWithContext (child, renderer.View.Context);
				Platform.SetRenderer (child, childRenderer);
			}
			if (childRenderer.View.Parent == null)
				renderer.ViewGroup?.AddView (childRenderer.View);
		}

		public void Dispose ()
		{
			element.ChildAdded -= OnChildAdded;
			element.ChildRemoved -= OnChildRemoved;
			foreach (var child in element.LogicalChildren.OfType<VisualElement> ().ToArray ())
				Platform.DisposeRenderer (child);
		}
	}

	public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement
	{
		readonly RendererElement<TElement> element = new RendererElement<TElement> ();

		protected VisualElementRenderer (Context context)
			: base (context)
		{
			Tracker = new VisualElementTracker (this);
		}

		public TElement Element => element.Element;

		VisualElement IVisualElementRenderer.Element => Element;

		public VisualElementTracker Tracker { get; }

		public AView View => this;

		public ViewGroup ViewGroup => this;

		protected bool AutoPackage { get; set; } = true;

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged {
			add => element.ElementChanged += value;
			remove => element.ElementChanged -= value;
		}

		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged {
			add => element.ElementPropertyChanged += value;
			remove => element.ElementPropertyChanged -= value;
		}

		public void SetElement (VisualElement element) => this.element.Set (this, element, OnElementPropertyChanged, e => {
			OnElementChanged (e);
			SetContentDescription ();
			SetFocusable ();
		}, AutoPackage);

		void IEffectControlProvider.RegisterEffect (Effect effect)
		{
			if (effect is PlatformEffect platformEffect)
				OnRegisterEffect (platformEffect);
		}

		protected virtual void OnRegisterEffect (PlatformEffect effect) => effect.SetContainer (this);

		/// <summary>
		/// Always zero in this stub, whereas Xamarin.Forms measures the native view against the
		/// constraints.
		/// </summary>
		public SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint) => new SizeRequest (Size.Zero);

		public void SetLabelFor (int? id) => LabelFor = id ?? 0;

		public void UpdateLayout () => Tracker.UpdateLayout ();

		protected virtual void OnElementChanged (ElementChangedEventArgs<TElement> e) => element.RaiseChanged (this, e);

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e) => element.RaisePropertyChanged (this, e);

		/// <summary>
		/// Empty in this stub, whereas Xamarin.Forms sets the view's content description from the
		/// element's automation name and help text.
		/// </summary>
		protected virtual void SetContentDescription ()
		{
		}

		/// <summary>
		/// Empty in this stub, whereas Xamarin.Forms makes the view focusable from the element's
		/// automation settings.
		/// </summary>
		protected virtual void SetFocusable ()
		{
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				element.Release (OnElementPropertyChanged);
			base.Dispose (disposing);
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>, IViewRenderer where TView : View where TNativeView : AView
	{
		protected ViewRenderer (Context context)
			: base (context)
		{
		}

		public TNativeView Control { get; private set; }

		protected virtual AView ControlUsedForAutomation => Control;

		protected virtual TNativeView CreateNativeControl () => default;

		protected override void OnRegisterEffect (PlatformEffect effect)
		{
			base.OnRegisterEffect (effect);
			effect.SetControl (Control);
		}

		protected void SetNativeControl (TNativeView control)
		{
			if (Control != null)
				RemoveView (Control);
			Control = control;
			if (control != null)
				AddView (control);
		}

		void IViewRenderer.MeasureExactly () => MeasureExactly (Control, Element, Context);

		/// <summary>Measures the native view exactly to its element's size (in pixels), once the element has one.</summary>
		static void MeasureExactly (AView control, VisualElement element, Context context)
		{
			if (control == null || element == null || element.Width <= 0 || element.Height <= 0)
				return;
			control.Measure (AView.MeasureSpec.MakeMeasureSpec ((int) context.ToPixels (element.Width), MeasureSpecMode.Exactly),
				AView.MeasureSpec.MakeMeasureSpec ((int) context.ToPixels (element.Height), MeasureSpecMode.Exactly));
		}
	}

	/// <summary>The renderer of an element that has none registered.</summary>
	public class DefaultRenderer : VisualElementRenderer<VisualElement>
	{
		public DefaultRenderer (Context context)
			: base (context)
		{
		}
	}

	/// <summary>A page's renderer: the page appears when the renderer is attached to a window (unless its container shows another) and disappears when it is detached.</summary>
	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer (Context context)
			: base (context)
		{
		}

		protected override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
			if (!(Element?.Parent is IPageContainer<Page> container && container.CurrentPage != Element))
				Element?.SendAppearing ();
		}

		protected override void OnDetachedFromWindow ()
		{
			base.OnDetachedFromWindow ();
			Element?.SendDisappearing ();
		}
	}

	public class FormsEditText : EditText
	{
		public FormsEditText (Context context)
			: base (context)
		{
		}
	}

	public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
	{
		public EntryRenderer (Context context)
			: base (context)
		{
		}

		protected EditText EditText => Control;

		protected override FormsEditText CreateNativeControl () => new FormsEditText (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			// Only the text is copied, once per new element, and no later change of Text reaches
			// the control. No typing flows back to the Entry. Xamarin.Forms keeps both in step and
			// also applies placeholder, keyboard, colors and font.
			if (Control != null && e.NewElement != null)
				Control.Text = e.NewElement.Text;
			base.OnElementChanged (e);
		}
	}

	public class EditorRenderer : ViewRenderer<Editor, FormsEditText>
	{
		public EditorRenderer (Context context)
			: base (context)
		{
		}

		protected override FormsEditText CreateNativeControl () => new FormsEditText (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Editor> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			// Only the text is copied, once per new element. Unlike Xamarin.Forms, the stub has no
			// two-way binding of the text and sets no other property.
			if (Control != null && e.NewElement != null)
				Control.Text = e.NewElement.Text;
			base.OnElementChanged (e);
		}
	}

	public class PickerRenderer : ViewRenderer<Picker, EditText>
	{
		public PickerRenderer (Context context)
			: base (context)
		{
		}

		protected override EditText CreateNativeControl () => new EditText (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Picker> e)
		{
			// The control stays empty: the selected item is not shown and tapping opens no list,
			// unlike Xamarin.Forms' picker renderer.
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			base.OnElementChanged (e);
		}
	}

	public class SwitchRenderer : ViewRenderer<Switch, global::Android.Widget.Switch>
	{
		public SwitchRenderer (Context context)
			: base (context)
		{
		}

		protected override global::Android.Widget.Switch CreateNativeControl () => new global::Android.Widget.Switch (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Switch> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl (CreateNativeControl ());
			// Copied once per new element, unlike Xamarin.Forms. A later IsToggled change does not
			// move the switch, and toggling the switch does not set IsToggled.
			if (Control != null && e.NewElement != null)
				Control.Checked = e.NewElement.IsToggled;
			base.OnElementChanged (e);
		}
	}

	/// <summary>The horizontal scroller a ScrollView renderer uses for horizontal content.</summary>
	public class AHorizontalScrollView : HorizontalScrollView
	{
		public AHorizontalScrollView (Context context)
			: base (context)
		{
		}
	}

	public class ScrollViewRenderer : FrameLayout, IVisualElementRenderer, IEffectControlProvider
	{
		readonly RendererElement<ScrollView> element = new RendererElement<ScrollView> ();
		AHorizontalScrollView _hScrollView;

		public ScrollViewRenderer (Context context)
			: base (context)
		{
			Tracker = new VisualElementTracker (this);
		}

		public VisualElement Element => element.Element;

		public VisualElementTracker Tracker { get; }

		public AView View => this;

		public ViewGroup ViewGroup => this;

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged {
			add => element.ElementChanged += value;
			remove => element.ElementChanged -= value;
		}

		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged {
			add => element.ElementPropertyChanged += value;
			remove => element.ElementPropertyChanged -= value;
		}

		public void SetElement (VisualElement element) => this.element.Set (this, element, OnElementPropertyChanged, e => {
			UpdateOrientation ();
			this.element.RaiseChanged (this, e);
		}, true);

		void IEffectControlProvider.RegisterEffect (Effect effect) => EffectUtilities.RegisterEffect (effect, this, this);

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				element.Release (OnElementPropertyChanged);
			base.Dispose (disposing);
		}

		void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == ScrollView.OrientationProperty.PropertyName)
				UpdateOrientation ();
			element.RaisePropertyChanged (this, e);
		}

		/// <summary>Horizontal and two-way scroll views scroll their content in a horizontal scroller.</summary>
		void UpdateOrientation ()
		{
			var horizontal = element.Element?.Orientation != ScrollOrientation.Vertical;
			if (horizontal && _hScrollView == null) {
				_hScrollView = new AHorizontalScrollView (Context);
				AddView (_hScrollView);
			} else if (!horizontal && _hScrollView != null) {
				RemoveView (_hScrollView);
				_hScrollView = null;
			}
		}

		public SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint) => new SizeRequest (Size.Zero);

		public void SetLabelFor (int? id) => LabelFor = id ?? 0;

		public void UpdateLayout () => Tracker.UpdateLayout ();
	}

	/// <summary>The adapter that gives a Forms ListView's cells to the native list.</summary>
	public abstract class CellAdapter : Java.Lang.Object, IListAdapter
	{
	}

	/// <summary>Lays out a button's text and image.</summary>
	public class ButtonLayoutManager : IDisposable
	{
		bool _maintainLegacyMeasurements = true;

		internal bool MaintainLegacyMeasurements => _maintainLegacyMeasurements;

		public void Dispose ()
		{
		}
	}

	/// <summary>The base of the app's Android effects: the container and control it is attached to.</summary>
	public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView>
	{
	}

	static class FlowDirectionExtensions
	{
		/// <summary>The text's horizontal gravity from the element's alignment, with the gravity in orMask.</summary>
		internal static void UpdateHorizontalAlignment (this EditText view, TextAlignment alignment, bool hasRtlSupport, GravityFlags orMask = GravityFlags.NoGravity)
		{
			// hasRtlSupport is ignored here and gravity is always set. Xamarin.Forms sets the
			// view's text alignment instead when right-to-left is supported.
			var horizontal = alignment == TextAlignment.Center ? GravityFlags.CenterHorizontal : alignment == TextAlignment.End ? GravityFlags.End : GravityFlags.Start;
			view.Gravity = horizontal | orMask;
		}
	}

	public static class ColorExtensions
	{
		public static AColor ToAndroid (this Color self) => new AColor ((byte) (byte.MaxValue * self.R), (byte) (byte.MaxValue * self.G), (byte) (byte.MaxValue * self.B), (byte) (byte.MaxValue * self.A));

		public static AColor ToAndroid (this Color self, Color defaultColor) => self.IsDefault ? defaultColor.ToAndroid () : self.ToAndroid ();
	}

	public static class ContextExtensions
	{
		public static float ToPixels (this Context self, double dp) => (float) Math.Round (dp * self.Resources.DisplayMetrics.Density);

		public static double FromPixels (this Context self, double pixels) => pixels / self.Resources.DisplayMetrics.Density;

		/// <summary>Right-to-left layouts are supported from API 17; the headless device is newer.</summary>
		public static bool HasRtlSupport (this Context self) => true;
	}

	public static class ViewExtensions
	{
		public static void SetBackground (this AView view, Drawable drawable) => view.Background = drawable;

		public static void RemoveFromParent (this AView view) => (view?.Parent as ViewGroup)?.RemoveView (view);

		/// <summary>Gives the view an id of its own if it has none.</summary>
		public static void EnsureId (this AView view)
		{
			if (view.Id <= 0)
				view.Id = AView.GenerateViewId ();
		}
	}

	public static class FontExtensions
	{
		/// <summary>The typeface of an element's font: a font file the app ships in its assets, or the default.</summary>
		public static Typeface ToTypeface (this IFontElement self)
		{
			var family = self.FontFamily;
			if (string.IsNullOrEmpty (family))
				return Typeface.Default;
			// Only the family's file name before any '#' is used, and FontAttributes are ignored.
			// Xamarin.Forms applies bold and italic, and it also resolves system font families.
			var file = System.IO.Path.Combine (AppContext.BaseDirectory, "assets", family.Split ('#') [0]);
			return System.IO.File.Exists (file) ? new Typeface (file) : Typeface.Default;
		}
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	public abstract class ViewRenderer<TView, TControl> : Xamarin.Forms.Platform.Android.ViewRenderer<TView, TControl> where TView : View where TControl : AView
	{
		protected ViewRenderer (Context context)
			: base (context)
		{
		}
	}

	public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
	{
		AndroidX.AppCompat.Widget.Toolbar _toolbar;

		public NavigationPageRenderer (Context context)
			: base (context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<NavigationPage> e)
		{
			if (e.NewElement != null && _toolbar == null) {
				_toolbar = new AndroidX.AppCompat.Widget.Toolbar (Context);
				AddView (_toolbar);
			}
			base.OnElementChanged (e);
		}

		/// <summary>Rebuilds the toolbar's menu from the current page's toolbar items; the headless toolbar shows no menu.</summary>
		void UpdateMenu ()
		{
		}

		/// <summary>
		/// Empty in this stub, whereas Xamarin.Forms sets the menu item's icon from the toolbar
		/// item's icon source.
		/// </summary>
		protected virtual void UpdateMenuItemIcon (Context context, IMenuItem menuItem, ToolbarItem toolBarItem)
		{
		}
	}

	public class CarouselPageRenderer : VisualElementRenderer<CarouselPage>
	{
		readonly FormsViewPager _viewPager;

		public CarouselPageRenderer (Context context)
			: base (context)
		{
			// A plain FrameLayout stands in for the pager, so the carousel's pages are neither
			// paged nor swiped.
			_viewPager = new FormsViewPager (context);
			AddView (_viewPager);
		}
	}

	/// <summary>The pager that holds a carousel's pages; whether a swipe turns them.</summary>
	class FormsViewPager : FrameLayout
	{
		public FormsViewPager (Context context)
			: base (context)
		{
		}

		/// <summary>
		/// Stored only: no swipe here reads it. In Xamarin.Forms, false stops the pager from
		/// turning pages on a swipe.
		/// </summary>
		public bool EnableGesture { get; set; } = true;
	}
}

namespace Xamarin.Forms.Platform.Android.FastRenderers
{
	public class ButtonRenderer : global::Android.Widget.Button, IVisualElementRenderer, IEffectControlProvider
	{
		readonly RendererElement<Button> element = new RendererElement<Button> ();
		readonly ButtonLayoutManager _buttonLayoutManager = new ButtonLayoutManager ();

		public ButtonRenderer (Context context)
			: base (context)
		{
			Tracker = new VisualElementTracker (this);
		}

		public Button Element => element.Element;

		VisualElement IVisualElementRenderer.Element => Element;

		protected global::Android.Widget.Button Control => this;

		public VisualElementTracker Tracker { get; }

		AView IVisualElementRenderer.View => this;

		ViewGroup IVisualElementRenderer.ViewGroup => null;

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged {
			add => element.ElementChanged += value;
			remove => element.ElementChanged -= value;
		}

		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged {
			add => element.ElementPropertyChanged += value;
			remove => element.ElementPropertyChanged -= value;
		}

		public void SetElement (VisualElement element) => this.element.Set (this, element, OnElementPropertyChanged, OnElementChanged);

		void IEffectControlProvider.RegisterEffect (Effect effect) => EffectUtilities.RegisterEffect (effect, Parent as ViewGroup, this);

		protected virtual void OnElementChanged (ElementChangedEventArgs<Button> e)
		{
			// Only Text is copied. Xamarin.Forms also applies colors, font, image and padding, and
			// it wires the native click to the Button's Clicked and Command. A click on this view
			// reaches neither.
			if (e.NewElement != null)
				Text = e.NewElement.Text;
			element.RaiseChanged (this, e);
		}

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Button.TextProperty.PropertyName)
				Text = Element.Text;
			element.RaisePropertyChanged (this, e);
		}

		/// <summary>
		/// Always zero; the fast renderers measure nothing either.
		/// </summary>
		public SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint) => new SizeRequest (Size.Zero);

		void IVisualElementRenderer.SetLabelFor (int? id) => LabelFor = id ?? 0;

		void IVisualElementRenderer.UpdateLayout () => Tracker.UpdateLayout ();
	}

	public class LabelRenderer : FormsTextView, IVisualElementRenderer, IEffectControlProvider
	{
		readonly RendererElement<Label> element = new RendererElement<Label> ();

		public LabelRenderer (Context context)
			: base (context)
		{
			Tracker = new VisualElementTracker (this);
		}

		public Label Element => element.Element;

		VisualElement IVisualElementRenderer.Element => Element;

		protected TextView Control => this;

		public VisualElementTracker Tracker { get; }

		AView IVisualElementRenderer.View => this;

		ViewGroup IVisualElementRenderer.ViewGroup => null;

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged {
			add => element.ElementChanged += value;
			remove => element.ElementChanged -= value;
		}

		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged {
			add => element.ElementPropertyChanged += value;
			remove => element.ElementPropertyChanged -= value;
		}

		public void SetElement (VisualElement element) => this.element.Set (this, element, OnElementPropertyChanged, OnElementChanged);

		void IEffectControlProvider.RegisterEffect (Effect effect) => EffectUtilities.RegisterEffect (effect, Parent as ViewGroup, this);

		protected virtual void OnElementChanged (ElementChangedEventArgs<Label> e)
		{
			// Only plain Text is copied. FormattedText, colors, font and alignment are not
			// applied, unlike Xamarin.Forms' label renderer.
			if (e.NewElement != null)
				Text = e.NewElement.Text;
			element.RaiseChanged (this, e);
		}

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Label.TextProperty.PropertyName)
				Text = Element.Text;
			element.RaisePropertyChanged (this, e);
		}

		public SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint) => new SizeRequest (Size.Zero);

		void IVisualElementRenderer.SetLabelFor (int? id) => LabelFor = id ?? 0;

		void IVisualElementRenderer.UpdateLayout () => Tracker.UpdateLayout ();
	}

	public class ImageRenderer : AndroidX.AppCompat.Widget.AppCompatImageView, IVisualElementRenderer, IEffectControlProvider
	{
		readonly RendererElement<Image> element = new RendererElement<Image> ();

		public ImageRenderer (Context context)
			: base (context)
		{
			Tracker = new VisualElementTracker (this);
		}

		public Image Element => element.Element;

		VisualElement IVisualElementRenderer.Element => Element;

		protected ImageView Control => this;

		public VisualElementTracker Tracker { get; }

		AView IVisualElementRenderer.View => this;

		ViewGroup IVisualElementRenderer.ViewGroup => null;

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged {
			add => element.ElementChanged += value;
			remove => element.ElementChanged -= value;
		}

		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged {
			add => element.ElementPropertyChanged += value;
			remove => element.ElementPropertyChanged -= value;
		}

		public void SetElement (VisualElement element) => this.element.Set (this, element, OnElementPropertyChanged, OnElementChanged);

		void IEffectControlProvider.RegisterEffect (Effect effect) => EffectUtilities.RegisterEffect (effect, Parent as ViewGroup, this);

		/// <summary>
		/// Unlike Xamarin.Forms, the stub loads no image from the element's Source and applies no
		/// aspect.
		/// </summary>
		protected virtual void OnElementChanged (ElementChangedEventArgs<Image> e) => element.RaiseChanged (this, e);

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e) => element.RaisePropertyChanged (this, e);

		public SizeRequest GetDesiredSize (int widthConstraint, int heightConstraint) => new SizeRequest (Size.Zero);

		void IVisualElementRenderer.SetLabelFor (int? id) => LabelFor = id ?? 0;

		void IVisualElementRenderer.UpdateLayout () => Tracker.UpdateLayout ();
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsTextView : TextView
	{
		public FormsTextView (Context context)
			: base (context)
		{
		}
	}
}
