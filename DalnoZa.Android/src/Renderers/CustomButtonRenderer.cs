/*
 * Replaces the default Android renderer for every Xamarin.Forms Button, building on the fast
 * ButtonRenderer. On attach, and again when the relevant properties change, it sets the state list
 * animator from IsEnabled and maps IsInAccessibleTree to the view's importance for accessibility.
 * It also builds the content description from the automation name and help text, falling back to
 * the control's original description and then the AutomationId. The control's hint is cleared
 * before each measure and whenever the description is set.
 */
using Android.Animation;
using Android.Content;
using Android.OS;
using DalnoZa.Android.Extensions;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.FastRenderers;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Button), typeof(DalnoZa.Android.Renderers.CustomButtonRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class CustomButtonRenderer : Xamarin.Forms.Platform.Android.FastRenderers.ButtonRenderer
    {
        /// <summary>
        /// The control's own content description, captured on the first update and used when Name
        /// and HelpText are both blank.
        /// </summary>
        string _defaultContentDescription;
        /// <summary>
        /// The animator the control had on Lollipop, captured once so it can be put back while the
        /// button is disabled.
        /// </summary>
        StateListAnimator _defaultStateListAnimator;

        public CustomButtonRenderer(Context context) : base(context)
        {
            // https://github.com/xamarin/Xamarin.Forms/issues/11047
            this.SetButtonLayoutManagerMaintainLegacyMeasurements(false);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement is not null)
            {
                UpdateStateListAnimator(e.NewElement.IsEnabled);
                UpdateImportantForAccessibility();
                UpdateContentDescription();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
            {
                // Runs before the base handler; a null element counts as disabled.
                UpdateStateListAnimator(Element?.IsEnabled == true);
            }

            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == AutomationProperties.IsInAccessibleTreeProperty.PropertyName)
            {
                UpdateImportantForAccessibility();
            }
			else if (e.PropertyName == AutomationProperties.NameProperty.PropertyName ||
				e.PropertyName == AutomationProperties.HelpTextProperty.PropertyName)
			{
				UpdateContentDescription();
			}
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The hint is cleared before measuring, so it plays no part in the measured size.
            if (Control?.Hint != null)
            {
                Control.Hint = null;
            }
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        void UpdateStateListAnimator(bool isEnabled)
        {
            if (Control == null)
            {
                return;
            }

            // On every API level except Lollipop the state list animator is removed. On Lollipop
            // it is removed while enabled and restored while disabled.
            if (Build.VERSION.SdkInt != BuildVersionCodes.Lollipop)
            {
                Control.StateListAnimator = null;
                return;
            }

            if (_defaultStateListAnimator == null)
            {
                _defaultStateListAnimator = Control.StateListAnimator;
            }

            Control.StateListAnimator = isEnabled ? null : _defaultStateListAnimator;
        }
        void UpdateContentDescription()
        {
			SetBasicContentDescription(this.Control, this.Element, ref _defaultContentDescription);
		}
		static void SetBasicContentDescription(global::Android.Views.View control, BindableObject bindableObject, ref string defaultContentDescription)
		{
			if (bindableObject == null || control == null)
				return;
			// Captured only once, so the default keeps the description the control had before this
			// renderer wrote to it.
			if (defaultContentDescription == null)
			{
				defaultContentDescription = control.ContentDescription;
			}
			var contentDescription = ConcatenateNameAndHelpText(bindableObject);
			// Order of choice: the joined Name and HelpText first, then the captured default, then
			// the AutomationId below.
			var description = !string.IsNullOrWhiteSpace(contentDescription) ? contentDescription : defaultContentDescription;

			// If no content description specified for an element use the AutomationId for the same
			if (string.IsNullOrWhiteSpace(description) && bindableObject is Xamarin.Forms.Element element)
				description = element.AutomationId;

			// The Text and Hint properties are mutually exclusive, but we want to keep the Description
			// around; otherwise we'll have problems with visited/nonvisited and just general updates
			// described in bugs like https://bugzilla.xamarin.com/show_bug.cgi?id=40527
			if (control is global::Android.Widget.TextView textview)
			{
				textview.Hint = null;
			}

			control.ContentDescription = description;
		}
		/// <summary>
		/// Joins the two automation texts. Example: name "Save" and help text "Stores the form"
		/// give "Save. Stores the form". When one text is blank, the other is returned alone and
		/// may be null.
		/// </summary>
		static string ConcatenateNameAndHelpText(BindableObject Element)
		{
			var name = (string)Element.GetValue(AutomationProperties.NameProperty);
			var helpText = (string)Element.GetValue(AutomationProperties.HelpTextProperty);

			if (string.IsNullOrWhiteSpace(name))
				return helpText;

			if (string.IsNullOrWhiteSpace(helpText))
				return name;

			return name + ". " + helpText;
		}
		void UpdateImportantForAccessibility()
		{
			if (Element == null || Control == null)
				return;

			// Unset gives Auto, which leaves the choice to Android; true and false force Yes and
			// No.
			var value = (bool?)Element.GetValue(AutomationProperties.IsInAccessibleTreeProperty);
			if (value.HasValue)
				Control.ImportantForAccessibility = value.Value ? global::Android.Views.ImportantForAccessibility.Yes : global::Android.Views.ImportantForAccessibility.No;
			else
				Control.ImportantForAccessibility = global::Android.Views.ImportantForAccessibility.Auto;
		}
	}
}
