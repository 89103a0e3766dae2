/*
 * Code-behind for a Grid-based view; the constructor loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public partial class DeviceGroupView : Grid
    {
        public DeviceGroupView()
        {
            InitializeComponent();
        }
    }
}
