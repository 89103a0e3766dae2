using System.Collections;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A flex layout that makes one child from ItemTemplate for each item of ItemsSource. With
    /// SizeHeightToContent it asks for the height its wrapped children need, whatever height it is
    /// offered.
    /// </summary>
    public class BindableFlexLayout : FlexLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(BindableFlexLayout), null,
                propertyChanged: (bindable, oldValue, newValue) => BindableLayout.SetItemsSource(bindable, (IEnumerable)newValue));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(BindableFlexLayout), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // A template selector goes to the layout's selector property, which picks a template per item.
                    if (newValue is DataTemplateSelector selector)
                        BindableLayout.SetItemTemplateSelector(bindable, selector);
                    else
                        BindableLayout.SetItemTemplate(bindable, (DataTemplate)newValue);
                });

        public static readonly BindableProperty SizeHeightToContentProperty =
            BindableProperty.Create(nameof(SizeHeightToContent), typeof(bool), typeof(BindableFlexLayout), false,
                propertyChanged: (bindable, oldValue, newValue) => ((BindableFlexLayout)bindable).InvalidateMeasure());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public bool SizeHeightToContent
        {
            get => (bool)GetValue(SizeHeightToContentProperty);
            set => SetValue(SizeHeightToContentProperty, value);
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return base.OnMeasure(widthConstraint, SizeHeightToContent ? double.PositiveInfinity : heightConstraint);
        }
    }
}
