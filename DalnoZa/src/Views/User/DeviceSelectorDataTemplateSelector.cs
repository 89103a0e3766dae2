/*
 * Chooses a list cell by the runtime type of each bound item. Group view models get a group cell,
 * item view models get an item cell, and any other item gets null. The two templates are built
 * once per selector and reused for every item.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class DeviceSelectorDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _groupTemplate = new DataTemplate(typeof(DeviceGroupCell));
        private readonly DataTemplate _itemTemplate = new DataTemplate(typeof(DeviceItemCell));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                case DeviceGroupViewModel _:
                    return _groupTemplate;
                case DeviceItemViewModel _:
                    return _itemTemplate;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Wraps DeviceGroupView in a ViewCell so the DataTemplate can create it by type.
        /// </summary>
        private class DeviceGroupCell : ViewCell
        {
            public DeviceGroupCell()
            {
                View = new DeviceGroupView();
            }
        }

        private class DeviceItemCell : ViewCell
        {
            public DeviceItemCell()
            {
                View = new DeviceItemView();
            }
        }
    }

}
