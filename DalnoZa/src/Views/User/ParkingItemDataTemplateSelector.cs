/*
 * Chooses a list-cell layout for each item by its view model type: space entries get a cell
 * hosting ParkingSpaceItemView, and area entries get a cell hosting ParkingAreaItemView. Both
 * templates are created once per selector and reused for every item.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class ParkingItemDataTemplateSelector : DataTemplateSelector
    {
        private class ParkingSpaceItemCell : ViewCell
        {
            /// <summary>
            /// Each new cell builds its own view instance.
            /// </summary>
            public ParkingSpaceItemCell()
            {
                this.View = new ParkingSpaceItemView();
            }
        }

        private class ParkingAreaItemCell : ViewCell
        {
            public ParkingAreaItemCell()
            {
                this.View = new ParkingAreaItemView();
            }
        }

        private readonly DataTemplate parkingSpaceTemplate = new DataTemplate(typeof(ParkingSpaceItemCell));

        private readonly DataTemplate parkingAreaTemplate = new DataTemplate(typeof(ParkingAreaItemCell));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is ParkingSpaceItemViewModel)
            {
                return parkingSpaceTemplate;
            }
            else if (item is ParkingAreaItemViewModel)
            {
                return parkingAreaTemplate;
            }

            // Items of any other type get no template.
            return null;
        }
    }
}
