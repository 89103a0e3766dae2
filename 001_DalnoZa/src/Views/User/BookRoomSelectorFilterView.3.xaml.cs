using System.Collections.Generic;
using DalnoZa.Controls;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public partial class BookRoomSelectorFilterView : BaseView
    {
        private sealed partial class ResourceTypeTemplate
        {
            /// <summary>
            /// Builds one row per resource type: a grid holding the name label and selection
            /// checkbox, then a separator line, stacked vertically. Styles are resolved once per
            /// row at build time.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var stackLayout = new StackLayout();

                var grid = new Grid();
                grid.Style = FindStyle("RowLayout");

                var label = new Label();
                label.Style = FindStyle("RowLabel");
                label.SetBinding(Label.TextProperty, "ResourceType");
                grid.Children.Add(label);

                var checkBox = new CheckBox2();
                checkBox.Style = FindStyle("RowCheckBox");
                checkBox.SetBinding(CheckBox2.SelectedProperty, "ResourceSelected");
                grid.Children.Add(checkBox);

                stackLayout.Children.Add(grid);

                var separator = new CustomBoxView();
                separator.Style = FindStyle("RowSeparator");
                stackLayout.Children.Add(separator);

                return stackLayout;
            }

            /// <summary>
            /// Searches the parents in parentValues in order, so the first one defining the key
            /// wins over any later one, then the application resources. A key found with a
            /// non-Style value yields null rather than continuing the search.
            /// </summary>
            private Style FindStyle(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        {
                            return value as Style;
                        }
                    }
                }

                var applicationResources = Application.Current?.Resources;
                if (applicationResources != null && applicationResources.TryGetValue(key, out var applicationValue))
                {
                    return applicationValue as Style;
                }

                // An absent key fails loudly here instead of leaving an unstyled row.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
