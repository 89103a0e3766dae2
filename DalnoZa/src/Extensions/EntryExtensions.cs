/*
 * Attached properties that let XAML turn a border-removing effect on for an Entry and build its
 * placeholder from a label plus a required marker. Each property change runs a static callback.
 * NoBorderStyle adds or removes an EntryNoBorderStyleEffect. ValueLabel and ValueAllowEmpty share
 * one callback that rebuilds Placeholder from the current values of both, so the order in which
 * XAML sets them does not matter.
 */
using DalnoZa.Effects;
using DalnoZa.Resources;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class EntryExtensions
    {
        public static readonly BindableProperty NoBorderStyleProperty =
            BindableProperty.CreateAttached("NoBorderStyle", typeof(bool), typeof(EntryExtensions), false, BindingMode.OneWay, null, OnNoBorderStyleChanged);

        /// <summary>
        /// Defaults to true, so the required marker is appended only when this is set to false
        /// explicitly.
        /// </summary>
        public static readonly BindableProperty ValueAllowEmptyProperty =
            BindableProperty.CreateAttached("ValueAllowEmpty", typeof(bool), typeof(EntryExtensions), true, BindingMode.OneWay, null, OnValueAllowEmpty);

        /// <summary>
        /// Shares the ValueAllowEmpty callback, so setting the label alone is enough to fill the
        /// placeholder.
        /// </summary>
        public static readonly BindableProperty ValueLabelProperty =
            BindableProperty.CreateAttached("ValueLabel", typeof(string), typeof(EntryExtensions), null, BindingMode.OneWay, null, OnValueAllowEmpty);

        public static bool GetNoBorderStyle(BindableObject view)
        {
            return (bool)view.GetValue(NoBorderStyleProperty);
        }

        public static void SetNoBorderStyle(BindableObject view, bool value)
        {
            view.SetValue(NoBorderStyleProperty, value);
        }

        private static void OnNoBorderStyleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as Element;

            if (view is null)
            {
                return;
            }

            if (!(bool)newValue)
            {
                // The add branch below checks for an existing instance, so setting true repeatedly
                // does not stack effects, and false removes the one that was added.
                var existingEffect = view.Effects.FirstOrDefault(e => e is EntryNoBorderStyleEffect);

                if (existingEffect != null)
                {
                    view.Effects.Remove(existingEffect);
                }
            }
            else if (view.Effects.FirstOrDefault(e => e is EntryNoBorderStyleEffect) == null)
            {
                view.Effects.Add(new EntryNoBorderStyleEffect());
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

        private static void OnValueAllowEmpty(BindableObject bindable, object oldValue, object newValue)
        {
            // Only Entry has Placeholder; on any other element the values are stored but have no
            // effect.
            if (!(bindable is Entry view))
            {
                return;
            }

            var isValueAllowedEmpty = GetValueAllowEmpty(view);

            var placeHolder = GetValueLabel(view);

            // A null or empty label leaves Placeholder as it was, even if an earlier label had
            // already been written there.
            if (string.IsNullOrEmpty(placeHolder))
            {
                return;
            }

            if (!isValueAllowedEmpty)
            {
                // Example: label "Name" with ValueAllowEmpty false becomes "Name" followed by
                // Strings.Required_Label; with the default true it stays "Name".
                placeHolder += Strings.Required_Label;
            }

            view.Placeholder = placeHolder;
        }

        public static string GetValueLabel(BindableObject view)
        {
            return (string)view.GetValue(ValueLabelProperty);
        }

        public static void SetValueLabel(BindableObject view, string value)
        {
            view.SetValue(ValueLabelProperty, value);
        }
    }
}
