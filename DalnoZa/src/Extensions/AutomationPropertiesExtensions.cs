/*
 * Attached accessibility properties that map onto platform features according to the runtime
 * platform. HintIosOnly is copied into AutomationProperties.HelpText on iOS and ignored elsewhere.
 * On Android, Value is copied into HelpText; on iOS it attaches an AccessibilityValueEffect to the
 * element instead of setting HelpText. Each change callback ignores bindables that are not
 * Elements.
 */
using DalnoZa.Effects;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class AutomationPropertiesExtensions
    {
        public static readonly BindableProperty HintIosOnlyProperty =
            BindableProperty.CreateAttached("HintIosOnly", typeof(string), typeof(AutomationPropertiesExtensions), null, propertyChanged: OnHintIosOnlyChanged);

        public static string GetHintIosOnly(BindableObject view)
        {
            return (string)view.GetValue(HintIosOnlyProperty);
        }

        public static void SetHintIosOnly(BindableObject view, string value)
        {
            view.SetValue(HintIosOnlyProperty, value);
        }

        public static readonly BindableProperty ValueProperty =
            BindableProperty.CreateAttached("Value", typeof(string), typeof(AutomationPropertiesExtensions), null, propertyChanged: OnValueChanged);

        public static string GetValue(BindableObject view)
        {
            return (string)view.GetValue(ValueProperty);
        }

        public static void SetValue(BindableObject view, string value)
        {
            view.SetValue(ValueProperty, value);
        }

        public static readonly BindableProperty AutomationIdProperty =
            BindableProperty.CreateAttached("AutomationId", typeof(string), typeof(AutomationPropertiesExtensions), null, propertyChanged: OnAutomationIdChanged);

        public static string GetAutomationId(BindableObject view)
        {
            return (string)view.GetValue(AutomationIdProperty);
        }

        public static void SetAutomationId(BindableObject view, string value)
        {
            view.SetValue(AutomationIdProperty, value);
        }

        static void OnHintIosOnlyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var element = bindable as Element;
            if (element == null)
            {
                return;
            }

            // On other platforms the hint is stored but has no effect; on iOS a null new value
            // clears HelpText.
            if (Device.RuntimePlatform == Device.iOS)
            {
                element.SetValue(AutomationProperties.HelpTextProperty, newValue);
            }
        }

        static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var element = bindable as Element;
            if (element == null)
            {
                return;
            }

            // On Android, Value writes HelpText too, so whichever of Value or HintIosOnly changes
            // last owns it there; on iOS the two never share HelpText.
            if (Device.RuntimePlatform == Device.Android)
            {
                element.SetValue(AutomationProperties.HelpTextProperty, newValue);
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                // The effect is added at most once per element and is not removed here, so later
                // changes, including a change to null, keep the existing effect instead of
                // stacking copies. The new value itself is not handed to the effect.
                var existing = element.Effects.FirstOrDefault(e => e is AccessibilityValueEffect);
                if (existing == null)
                {
                    element.Effects.Add(new AccessibilityValueEffect());
                }
            }
        }

        static void OnAutomationIdChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

    }
}
