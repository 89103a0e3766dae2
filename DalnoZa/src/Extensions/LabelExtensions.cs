/*
 * Uses the same label-plus-required-marker scheme as the Entry attached properties, but writes the
 * result to a Label's Text, and adds an AllowCopy flag. ValueLabel and ValueAllowEmpty share a
 * callback that rebuilds Text from the current values of both. AllowCopy has no callback and is
 * only stored for other code to read.
 */
using DalnoZa.Resources;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class LabelExtensions
    {
        /// <summary>
        /// Defaults to true, so the marker appears only after an explicit false.
        /// </summary>
        public static readonly BindableProperty ValueAllowEmptyProperty =
            BindableProperty.CreateAttached("ValueAllowEmpty", typeof(bool), typeof(LabelExtensions), true, BindingMode.OneWay, null, OnValueAllowEmpty);

        public static readonly BindableProperty ValueLabelProperty =
            BindableProperty.CreateAttached("ValueLabel", typeof(string), typeof(LabelExtensions), null, BindingMode.OneWay, null, OnValueAllowEmpty);

        /// <summary>
        /// No change callback, so setting this changes nothing by itself.
        /// </summary>
        public static readonly BindableProperty AllowCopyProperty =
            BindableProperty.CreateAttached("AllowCopy", typeof(bool), typeof(LabelExtensions), false, BindingMode.OneWay);

        public static bool GetValueAllowEmpty(BindableObject view)
        {
            return (bool)view.GetValue(ValueAllowEmptyProperty);
        }

        public static void SetValueAllowEmpty(BindableObject view, bool value)
        {
            view.SetValue(ValueAllowEmptyProperty, value);
        }

        private static void OnValueAllowEmpty(BindableObject bindable, object oldValue, object newValue)
        {
            // On anything other than a Label the values are kept, but nothing is written.
            if (!(bindable is Label view))
            {
                return;
            }

            var isValueAllowedEmpty = GetValueAllowEmpty(view);

            var placeHolder = GetValueLabel(view);

            // While the label is null or empty, Text is left alone, so Text set elsewhere
            // survives; once the label is non-empty it overwrites Text on every change of either
            // property.
            if (string.IsNullOrEmpty(placeHolder))
            {
                return;
            }

            if (!isValueAllowedEmpty)
            {
                placeHolder += Strings.Required_Label;
            }

            view.Text = placeHolder;
        }

        public static string GetValueLabel(BindableObject view)
        {
            return (string)view.GetValue(ValueLabelProperty);
        }

        public static void SetValueLabel(BindableObject view, string value)
        {
            view.SetValue(ValueLabelProperty, value);
        }

        public static bool GetAllowCopy(BindableObject view)
        {
            return (bool)view.GetValue(AllowCopyProperty);
        }

        public static void SetAllowCopy(BindableObject view, bool value)
        {
            view.SetValue(AllowCopyProperty, value);
        }
    }
}
