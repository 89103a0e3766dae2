/*
 * Splits the view's safe-area insets whenever that property changes: left and right become the
 * list's margin, while top and bottom are passed to ListViewExtensions.SetInsets.
 */
namespace DalnoZa.Views.User {
    public partial class DeviceSelectorView : BaseView {
        
        public DeviceSelectorView() {
            this.InitializeComponent();
        }
        
        protected override void OnPropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName()] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            // Base handling runs for every property, but only the safe-area property updates the
            // layout.
            if ((propertyName == global::DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)) {
                this.OnSafeAreaInsetsChanged();
            }
        }
        
        private void OnSafeAreaInsetsChanged() {
            var insets = global::DalnoZa.Extensions.ViewExtensions.GetSafeAreaInsets(this);
            // Vertical margin stays zero, so top and bottom space comes only from the insets set
            // below.
            this.ListView.Margin = new global::Xamarin.Forms.Thickness(insets.Left, 0, insets.Right, 0);
            global::DalnoZa.Extensions.ListViewExtensions.SetInsets(this.ListView, new global::Xamarin.Forms.Thickness(0, insets.Top, 0, insets.Bottom));
        }
    }
}
