/*
 * Attached button properties. HorizontalTextAlignment adds a ButtonTextAlignmentEffect for any
 * alignment other than Center and removes it for Center. ValueAllowEmpty, ValueLabel and
 * ValueIsDefault share one change callback that rebuilds Button.Text from the label. It appends
 * the required-field suffix when empty is not allowed and the value is still the default. Because
 * any of the three triggers the rebuild, the text ends up consistent whatever order they are set
 * in.
 */
using DalnoZa.Effects;
using DalnoZa.Resources;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class ButtonExtensions
    {
        public static Thickness DefaultPadding = new Thickness(-1);

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.CreateAttached("HorizontalTextAlignment", typeof(TextAlignment), typeof(ButtonExtensions),
                TextAlignment.Center, propertyChanged: OnHorizontalTextAlignmentChanged);

        public static TextAlignment GetHorizontalTextAlignment(this BindableObject view)
        {
            return (TextAlignment)view.GetValue(HorizontalTextAlignmentProperty);
        }

        public static void SetHorizontalTextAlignment(BindableObject view, TextAlignment value)
        {
            view.SetValue(HorizontalTextAlignmentProperty, value);
        }

        public static readonly BindableProperty ValueAllowEmptyProperty =
            BindableProperty.CreateAttached("ValueAllowEmpty", typeof(bool), typeof(ButtonExtensions), true, propertyChanged: OnValueAllowEmpty);

        public static readonly BindableProperty ValueLabelProperty =
            BindableProperty.CreateAttached("ValueLabel", typeof(string), typeof(ButtonExtensions), null, propertyChanged: OnValueAllowEmpty);

        public static readonly BindableProperty ValueIsDefaultProperty =
            BindableProperty.CreateAttached("ValueIsDefault", typeof(bool), typeof(ButtonExtensions), null, propertyChanged: OnValueAllowEmpty);

        private static void OnHorizontalTextAlignmentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as Button;
            if (view == null)
            {
                return;
            }

            // Only one effect instance is kept: Center removes it and other values add it if
            // absent. Center is the default, so a button that never sets this property gets no
            // callback and no effect.
            if ((TextAlignment)newValue == TextAlignment.Center)
            {
                var existing = view.Effects.FirstOrDefault(e => e is ButtonTextAlignmentEffect);
                if (existing != null)
                {
                    view.Effects.Remove(existing);
                }
            }
            else
            {
                var existing = view.Effects.FirstOrDefault(e => e is ButtonTextAlignmentEffect);
                if (existing == null)
                {
                    view.Effects.Add(new ButtonTextAlignmentEffect());
                }
            }
        }

        public static bool GetValueAllowEmpty(BindableObject view)
        {
            return (bool)view.GetValue(ValueAllowEmptyProperty);
        }

        public static void SetValueAllowEmpty(BindableObject view, bool value)
        {
            view.SetValue(ValueAllowEmptyProperty, value);
        }

        /// <summary>
        /// Reads all three properties afresh instead of using newValue, so the result is the same
        /// whichever property changed.
        /// </summary>
        private static void OnValueAllowEmpty(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as Button;
            if (view == null)
            {
                return;
            }

            var allowEmpty = GetValueAllowEmpty(view);
            var newText = GetValueLabel(view);

            // With no label the method returns without touching Text, so the button keeps its own
            // Text until a label is set.
            if (string.IsNullOrEmpty(newText))
            {
                return;
            }

            if (!allowEmpty)
            {
                // Example: label "Size", allowEmpty false and isDefault true give "Size" +
                // Strings.Required_Label. Once isDefault turns false the callback rebuilds plain
                // "Size", so the suffix never accumulates.
                if (GetValueIsDefault(view))
                {
                    newText += Strings.Required_Label;
                }
            }

            view.Text = newText;
        }

        public static string GetValueLabel(BindableObject view)
        {
            return (string)view.GetValue(ValueLabelProperty);
        }

        public static void SetValueLabel(BindableObject view, string value)
        {
            view.SetValue(ValueLabelProperty, value);
        }

        public static bool GetValueIsDefault(BindableObject view)
        {
            return (bool)view.GetValue(ValueIsDefaultProperty);
        }

        public static void SetValueIsDefault(BindableObject view, string value)
        {
            // Takes a string and parses it with bool.TryParse: "true" in any letter case gives
            // true, while null, "false" or unparsable text gives false.
            view.SetValue(ValueIsDefaultProperty, bool.TryParse(value, out var isDefault) && isDefault);
        }

    }
}
