/*
 * Replaces the default fast renderer for every Xamarin.Forms Image so that
 * AutomationProperties.IsInAccessibleTree reaches the Android view, applying it when an element is
 * attached and again whenever that property changes.
 */
using System.ComponentModel;
using Android.Content;
using DalnoZa.Android.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(Image), typeof(CustomImageRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class CustomImageRenderer : global::Xamarin.Forms.Platform.Android.FastRenderers.ImageRenderer
    {
        public CustomImageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement is not null)
            {
                UpdateImportantForAccessibility();
            }
        }
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == AutomationProperties.IsInAccessibleTreeProperty.PropertyName)
			{
				UpdateImportantForAccessibility();
			}
		}

		void UpdateImportantForAccessibility()
		{
			if (Element == null || Control == null)
				return;

			// A null value means the property was never set and gives Auto, leaving the choice to
			// Android. True and false force the image into or out of the accessibility tree.
			var value = (bool?)Element.GetValue(AutomationProperties.IsInAccessibleTreeProperty);
			if (value.HasValue)
				Control.ImportantForAccessibility = value.Value ? global::Android.Views.ImportantForAccessibility.Yes : global::Android.Views.ImportantForAccessibility.No;
			else
				Control.ImportantForAccessibility = global::Android.Views.ImportantForAccessibility.Auto;
		}
	}
}
