/*
 * Attached properties for any View. They switch platform effects on and off, store safe-area
 * insets, and move focus to another element on tap; there is also a TranslateTo shortcut for the Y
 * axis. IsReadyAnimated and TintColor each keep at most one matching effect in the view's Effects:
 * a null or default value removes it, and any other value adds it if absent. FocusElementOnTap
 * attaches a tap recognizer whose handler reads the target element again on each tap, so later
 * changes to the property apply without registering anything new.
 */
using DalnoZa.Effects;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Nullable so that null means no effect, while both true and false keep the effect
        /// attached.
        /// </summary>
        public static readonly BindableProperty IsReadyAnimatedProperty =
            BindableProperty.CreateAttached("IsReadyAnimated", typeof(bool?), typeof(ViewExtensions), null, BindingMode.OneWay, null, OnIsReadyAnimatedChanged);

        public static readonly BindableProperty TintColorProperty =
            BindableProperty.CreateAttached("TintColor", typeof(Color), typeof(ViewExtensions), Color.Default, BindingMode.OneWay, null, OnTintColorChanged);

        /// <summary>
        /// No callback: the value is only stored and read through the accessors.
        /// </summary>
        public static readonly BindableProperty SafeAreaInsetsProperty =
            BindableProperty.CreateAttached("SafeAreaInsets", typeof(Thickness), typeof(ViewExtensions), new Thickness(), BindingMode.OneWay);

        public static readonly BindableProperty FocusElementOnTapProperty =
            BindableProperty.CreateAttached("FocusElementOnTap", typeof(VisualElement), typeof(ViewExtensions), null, BindingMode.OneWay, null, OnFocusElementOnTapChanged);

        public static bool? GetIsReadyAnimated(this BindableObject view) => (bool?)view.GetValue(IsReadyAnimatedProperty);

        public static void SetIsReadyAnimated(BindableObject view, bool? value) => view.SetValue(IsReadyAnimatedProperty, value);

        public static Color GetTintColor(this BindableObject view) => (Color)view.GetValue(TintColorProperty);

        public static void SetTintColor(BindableObject view, Color value) => view.SetValue(TintColorProperty, value);

        public static Thickness GetSafeAreaInsets(this BindableObject view) => (Thickness)view.GetValue(SafeAreaInsetsProperty);

        public static void SetSafeAreaInsets(BindableObject view, Thickness value) => view.SetValue(SafeAreaInsetsProperty, value);

        public static VisualElement GetFocusElementOnTap(BindableObject view) => (VisualElement)view.GetValue(FocusElementOnTapProperty);

        public static void SetFocusElementOnTap(BindableObject view, VisualElement value) => view.SetValue(FocusElementOnTapProperty, value);

        private static void OnIsReadyAnimatedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as View;

            if (view is null)
            {
                return;
            }

            // Only null removes the effect; switching between true and false leaves the existing
            // one in place.
            if (!((bool?)newValue).HasValue)
            {
                var existingEffect = view.Effects.FirstOrDefault(e => e is IsReadyAnimatedEffect);

                if (existingEffect != null)
                {
                    view.Effects.Remove(existingEffect);
                }
            }
            else if (view.Effects.FirstOrDefault(e => e is IsReadyAnimatedEffect) == null)
            {
                view.Effects.Add(new IsReadyAnimatedEffect());
            }
        }

        private static void OnTintColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as View;

            if (view is null)
            {
                return;
            }

            // Color.Default is the property default, so resetting the tint removes the effect.
            if ((Color)newValue == Color.Default)
            {
                var existingEffect = view.Effects.FirstOrDefault(e => e is TintColorEffect);

                if (existingEffect != null)
                {
                    view.Effects.Remove(existingEffect);
                }
            }
            else if (view.Effects.FirstOrDefault(e => e is TintColorEffect) == null)
            {
                view.Effects.Add(new TintColorEffect());
            }
        }

        private static void OnFocusElementOnTapChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is View view))
            {
                return;
            }

            // Any existing tap recognizer, including one added elsewhere, stops a new one from
            // being attached, and then no focus handler is wired. The same check keeps repeated
            // property changes from stacking recognizers and handlers.
            if (view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() != null)
            {
                return;
            }

            var recognizer = new TapGestureRecognizer();
            recognizer.Tapped += ElementToFocusHandler;

            view.GestureRecognizers.Add(recognizer);
        }

        private static void ElementToFocusHandler(object sender, System.EventArgs e)
        {
            // The target is read from the sender, so focusing happens only when the sender is the
            // object carrying the FocusElementOnTap value.
            if (!(sender is BindableObject bindable))
            {
                return;
            }

            var element = GetFocusElementOnTap(bindable);

            // Skips null, disabled or hidden targets. Clearing the property to null therefore
            // stops focusing, but the recognizer stays attached.
            if (!(element is { IsEnabled: true, IsVisible: true }))
            {
                return;
            }

            element.Focus();
        }

        /// <summary>
        /// Animates TranslationY alone, keeping the current TranslationX.
        /// </summary>
        public static System.Threading.Tasks.Task<bool> TranslateYTo(this VisualElement view, double y, uint length = 250, Easing easing = null)
        {
            // The default length is 250 ms; a null easing is passed to TranslateTo unchanged, and
            // its task is returned so callers can await the animation.
            return view.TranslateTo(view.TranslationX, y, length, easing);
        }
    }
}
