using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskSelectorFilterView : BaseView
    {
        private DataTemplate CreateResourceTypeTemplate()
        {
            // The factory runs once per realized row, so each row gets its own controls and
            // bindings.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout();

                var row = new Grid { Style = FindStyle("RowLayout") };

                var label = new Label { Style = FindStyle("RowLabel") };
                // Bindings resolve against the row's ResourceTypeItemViewModel item.
                label.SetBinding(Label.TextProperty, nameof(ResourceTypeItemViewModel.ResourceType));
                row.Children.Add(label);

                var checkBox = new CheckBox2 { Style = FindStyle("RowCheckBox") };
                checkBox.SetBinding(CheckBox2.SelectedProperty, nameof(ResourceTypeItemViewModel.ResourceSelected));
                row.Children.Add(checkBox);

                layout.Children.Add(row);

                // The separator sits outside the grid so it spans below the whole row.
                var separator = new CustomBoxView { Style = FindStyle("RowSeparator") };
                layout.Children.Add(separator);

                return layout;
            });
        }

        /// <summary>
        /// Looks up a style by key, page resources first, then application resources; a local entry
        /// shadows an app-wide one. Returns null when the key is in neither or the entry is not a
        /// Style.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object localValue))
            {
                return localValue as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
            {
                return appValue as Style;
            }

            return null;
        }
    }
}
