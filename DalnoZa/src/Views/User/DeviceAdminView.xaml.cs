/*
 * Code-behind for a view whose constructor only loads its XAML markup.
 */
namespace DalnoZa.Views.User {
    public partial class DeviceAdminView : BaseView {
        
        public DeviceAdminView() {
            this.InitializeComponent();
        }
    }
}
