/*
 * Chooses a cell template for each list row from the runtime type of its view model. Each nested
 * ViewCell wraps one of the shared list views. The four templates are created once per selector
 * and the same object is returned for every item of a type. Items of any other type get null.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Lists
{
    public class ListSelectorDataTemplateSelector : DataTemplateSelector
    {
        class ListGroupCell : ViewCell
        {
            public ListGroupCell()
            {
                View = new ListGroupView();
            }
        }

        class ListItemCell : ViewCell
        {
            public ListItemCell()
            {
                View = new ListItemView();
            }
        }

        class ListColorCell : ViewCell
        {
            public ListColorCell()
            {
                View = new ListColorView();
            }
        }

        class ListSpaceCell : ViewCell
        {
            public ListSpaceCell()
            {
                View = new ListSpaceView();
            }
        }

        /// <summary>
        /// Building a DataTemplate from a cell type makes the list create a new cell, with its
        /// view, each time it needs one.
        /// </summary>
        readonly DataTemplate groupTemplate = new DataTemplate(typeof(ListGroupCell));
        readonly DataTemplate itemTemplate = new DataTemplate(typeof(ListItemCell));
        readonly DataTemplate spaceTemplate = new DataTemplate(typeof(ListSpaceCell));
        readonly DataTemplate colorTemplate = new DataTemplate(typeof(ListColorCell));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Matching uses the item's runtime type, so a derived view model picks its base type's
            // template.
            switch (item)
            {
                case ListGroupViewModel _:
                    return groupTemplate;
                case ListItemViewModel _:
                    return itemTemplate;
                case ListSpaceViewModel _:
                    return spaceTemplate;
                case ListColorViewModel _:
                    return colorTemplate;
                // A null item, or one of any unlisted type, gets no template here.
                default:
                    return null;
            }
        }
    }
}
