using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Lists
{
    public class ListSelectorDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// ListView templates must produce cells, so each row view is wrapped in a ViewCell.
        /// </summary>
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

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                case ListGroupViewModel _:
                    return new DataTemplate(typeof(ListGroupCell));
                case ListItemViewModel _:
                    return new DataTemplate(typeof(ListItemCell));
                case ListSpaceViewModel _:
                    return new DataTemplate(typeof(ListSpaceCell));
                case ListColorViewModel _:
                    return new DataTemplate(typeof(ListColorCell));
                // Any other item type gets no template; a null item matches no type pattern and
                // lands here too.
                default:
                    return null;
            }
        }
    }
}
