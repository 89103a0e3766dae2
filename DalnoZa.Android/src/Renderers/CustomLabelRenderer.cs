/*
 * Extends the Android label renderer. For each new element it turns off font padding and applies
 * AllowCopy, the accessibility-tree flag and a content description, then reapplies the last three
 * when their bindable properties change. The content description comes from AutomationProperties
 * Name and HelpText, falling back to the control's first-seen description and then the
 * AutomationId, with _defaultContentDescription keeping that first-seen value.
 */
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.FastRenderers;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Label), typeof(DalnoZa.Android.Renderers.CustomLabelRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class CustomLabelRenderer : LabelRenderer
	{
		private string _defaultContentDescription;

		public CustomLabelRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);

			if (e.NewElement != null)
			{
				DisableFontPadding();
				UpdateAllowCopy();
				UpdateImportantForAccessibility();
				UpdateContentDescription();
			}
		}

		private void DisableFontPadding()
		{
			Control?.SetIncludeFontPadding(false);
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e.PropertyName == LabelExtensions.AllowCopyProperty.PropertyName)
			{
				UpdateAllowCopy();
			}
			else if (e.PropertyName == AutomationProperties.IsInAccessibleTreeProperty.PropertyName)
			{
				UpdateImportantForAccessibility();
			}
			else if(e.PropertyName == AutomationProperties.NameProperty.PropertyName || e.PropertyName== AutomationProperties.HelpTextProperty.PropertyName)
			{
				UpdateContentDescription();
			}
		}

		private void UpdateAllowCopy()
		{
			var control = Control;
			if (control == null)
				return;

			var allowCopy = LabelExtensions.GetAllowCopy(Element);
			// With AllowCopy set, the text can be selected, so the user can copy it.
			control.SetTextIsSelectable(allowCopy);
		}

		private void UpdateContentDescription()
		{
			SetBasicContentDescription(this.Control, this.Element, ref this._defaultContentDescription);
		}
		private static void SetBasicContentDescription(global::Android.Views.View control, BindableObject bindableObject, ref string defaultContentDescription)
		{
			if (bindableObject == null || control == null)
				return;
			// The control's own description is captured only on the first call, so later calls
			// still fall back to it after this method has overwritten ContentDescription.
			if (defaultContentDescription == null)
				defaultContentDescription = control.ContentDescription;
			string nameAndHelpText = ConcatenateNameAndHelpText(bindableObject);
			// Order of choice: combined name and help text, then the captured default, then the
			// element's AutomationId if both are blank.
			string description = !string.IsNullOrWhiteSpace(nameAndHelpText) ? nameAndHelpText : defaultContentDescription;
			if (string.IsNullOrWhiteSpace(description))
			{
				Element element = bindableObject as Element;
				if (element != null)
					description = element.AutomationId;
			}
			var textView = control as TextView;
			if (textView != null)
				textView.Hint = (string)null;
			control.ContentDescription = description;
		}
		private static string ConcatenateNameAndHelpText(BindableObject Element)
		{
			string name = (string)Element.GetValue(AutomationProperties.NameProperty);
			string helpText = (string)Element.GetValue(AutomationProperties.HelpTextProperty);
			if (string.IsNullOrWhiteSpace(name))
				return helpText;
			if (string.IsNullOrWhiteSpace(helpText))
				return name;
			// Example: Name "Save" and HelpText "Stores the form" give "Save. Stores the form";
			// with both blank, the blank help text is returned and the caller falls back.
			return name + ". " + helpText;
		}
		private void UpdateImportantForAccessibility()
		{
			if (Element == null || Control == null)
				return;
			var value = (bool?)Element.GetValue(AutomationProperties.IsInAccessibleTreeProperty);
			// An unset value leaves the decision to Android through Auto rather than forcing Yes
			// or No.
			if (value != null)
				Control.ImportantForAccessibility = value.Value ?
					global::Android.Views.ImportantForAccessibility.Yes : global::Android.Views.ImportantForAccessibility.No;
			else
				Control.ImportantForAccessibility = global::Android.Views.ImportantForAccessibility.Auto;
		}
	}
}
