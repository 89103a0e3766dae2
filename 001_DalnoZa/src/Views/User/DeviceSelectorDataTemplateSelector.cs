using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class DeviceSelectorDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Group rows and device rows get different cells; any other item type gets null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                case DeviceGroupViewModel _:
                    return new DataTemplate(typeof(DeviceGroupCell));
                case DeviceItemViewModel _:
                    return new DataTemplate(typeof(DeviceItemCell));
                default:
                    return null;
            }
        }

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
