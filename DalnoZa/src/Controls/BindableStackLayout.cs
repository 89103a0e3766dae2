/*
 * Builds a StackLayout's children from ItemsSource through BindableLayout's attached properties. A
 * change to either ItemTemplate or SeparatorTemplate recomputes the one template handed to
 * BindableLayout. When both templates are set, that template pairs each item with a separator.
 */
using System.Collections;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A stack layout that makes one child from ItemTemplate for each item of ItemsSource.
    /// </summary>
    public class BindableStackLayout : StackLayout
    {
        /// <summary>
        /// Passed straight to BindableLayout, which creates the children from the items.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(BindableStackLayout), null,
                propertyChanged: (bindable, oldValue, newValue) => BindableLayout.SetItemsSource(bindable, (IEnumerable)newValue));

        /// <summary>
        /// Not passed straight through like ItemsSource, since the template applied also depends on
        /// SeparatorTemplate.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(BindableStackLayout), null,
                propertyChanged: (bindable, oldValue, newValue) => ((BindableStackLayout)bindable).ApplyItemTemplate());

        /// <summary>
        /// Shown after each item; null shows the items alone.
        /// </summary>
        public static readonly BindableProperty SeparatorTemplateProperty =
            BindableProperty.Create(nameof(SeparatorTemplate), typeof(DataTemplate), typeof(BindableStackLayout), null,
                propertyChanged: (bindable, oldValue, newValue) => ((BindableStackLayout)bindable).ApplyItemTemplate());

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

        public DataTemplate SeparatorTemplate
        {
            get => (DataTemplate)GetValue(SeparatorTemplateProperty);
            set => SetValue(SeparatorTemplateProperty, value);
        }

        /// <summary>
        /// If either template is null, the item template is passed as it is, so a null item
        /// template clears it. With both set, each item becomes a zero-spacing inner StackLayout
        /// holding the item view and then the separator view. Three items, for example, give three
        /// pairs, so a separator also follows the last item. Both templates' content is cast to
        /// View and must create one. The inner stack receives the item as its binding context, and
        /// its two children inherit it.
        /// </summary>
        private void ApplyItemTemplate()
        {
            var itemTemplate = ItemTemplate;
            var separatorTemplate = SeparatorTemplate;
            BindableLayout.SetItemTemplate(this, itemTemplate == null || separatorTemplate == null ? itemTemplate : new DataTemplate(() =>
                new StackLayout { Spacing = 0, Children = { (View)itemTemplate.CreateContent(), (View)separatorTemplate.CreateContent() } }));
        }
    }
}
