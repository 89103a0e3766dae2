using DalnoZa.Controls;
using DalnoZa.Views.Shared;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Floor
{
    public partial class FloorMainView : BaseView
    {
        private DataTemplate CreateAreaItemTemplate()
        {
            // The factory runs once per displayed item, so every row gets its own grid, label and
            // button bound to that item's context.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(20, 0, 20, 0),
                    ColumnSpacing = 10,
                    RowSpacing = 0
                };
                // A single fixed-height row keeps every list entry the same height.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var nameLabel = new Label
                {
                    Style = FindStyle("RowLabel")
                };
                Grid.SetColumn(nameLabel, 1);
                nameLabel.SetBinding(Label.TextProperty, nameof(FloorplanAreaItemViewModel.Name));
                grid.Children.Add(nameLabel);

                var radioButton = new DalnoZa.Controls.RadioButton();
                Grid.SetColumn(radioButton, 0);
                // The button spans both columns and is added after the label, so it sits on top of
                // the name across the whole 50-unit row.
                Grid.SetColumnSpan(radioButton, 2);
                Grid.SetRow(radioButton, 0);
                radioButton.SetValue(DalnoZa.Controls.RadioButton.HorizontalContentAlignmentProperty, DalnoZa.Controls.HorizontalContentAlignment.Start);
                radioButton.SetBinding(DalnoZa.Controls.RadioButton.SelectedProperty, nameof(FloorplanAreaItemViewModel.Selected));
                grid.Children.Add(radioButton);

                return grid;
            });
        }

        /// <summary>
        /// Page resources take precedence over application resources. Returns null if the key is
        /// found in neither, or if the value found is not a Style.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
