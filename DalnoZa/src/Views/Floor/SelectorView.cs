/*
 * Builds a pick list. SelectorView creates one row per item from the given template, binds each
 * row to its item and reports the choice through CloseCallback. ColorSelectorItemView is a row
 * template for colour items.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Views.Floor
{
    /// <summary>
    /// A panel listing the items under a title; tapping one hands it to CloseCallback, the back
    /// button hands null.
    /// </summary>
    public class SelectorView : Grid
    {
        /// <summary>
        /// While this is unset, taps and the back button do nothing.
        /// </summary>
        public Action<ISelectableItem> CloseCallback { get; set; }

        public SelectorView(string title, DataTemplate itemTemplate, ISelectableItem[] items)
        {
            BackgroundColor = Color.White;
            var back = new Button { Text = title, HorizontalOptions = LayoutOptions.Start };
            back.Clicked += (s, e) => CloseCallback?.Invoke(null);
            var list = new StackLayout { Spacing = 0 };
            foreach (var item in items)
            {
                // The template must produce a View, or the cast throws.
                var row = (View)itemTemplate.CreateContent();
                row.BindingContext = item;
                // Each row's command captures its own item, so a tap reports the row tapped.
                row.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => CloseCallback?.Invoke(item)) });
                list.Children.Add(row);
            }
            // The back button sits above the list, and only the list scrolls.
            Children.Add(new StackLayout { Children = { back, new ScrollView { Content = list } } });
        }
    }

    /// <summary>
    /// A colour row: the colour, its name and the selected mark.
    /// </summary>
    public class ColorSelectorItemView : Grid
    {
        public ColorSelectorItemView()
        {
            ColumnDefinitions.Add(new ColumnDefinition { Width = 24 });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            HeightRequest = 44;
            var swatch = new BoxView { WidthRequest = 24, HeightRequest = 24, VerticalOptions = LayoutOptions.Center };
            swatch.SetBinding(BoxView.ColorProperty, nameof(ColorSelectorItemModel.ColorAsHex));
            var label = new Label { VerticalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, nameof(ColorSelectorItemModel.Display));
            var mark = new Image { Source = "icon_selected", WidthRequest = 24, HeightRequest = 24 };
            // The mark shows only on the selected row.
            mark.SetBinding(IsVisibleProperty, nameof(ColorSelectorItemModel.IsSelected));
            Children.Add(swatch, 0, 0);
            Children.Add(label, 1, 0);
            Children.Add(mark, 2, 0);
        }
    }
}
