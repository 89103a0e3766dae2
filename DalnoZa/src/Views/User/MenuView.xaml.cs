/*
 * Adds the left and top values of the safe-area insets attached property to a base padding
 * resource on the root layout whenever that property changes.
 */
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuView : BaseView
    {
        public MenuView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = DalnoZa.Extensions.ViewExtensions.GetSafeAreaInsets(this);
            // Starting from the resource, not the current padding, keeps repeated changes from
            // stacking insets.
            var padding = (Thickness)Resources["PagePaddingDefault"];
            // Example: base top 10 plus inset 20 gives 30; right and bottom keep the resource
            // values.
            var newPadding = new Thickness(padding.Left + safeAreaInsets.Left, padding.Top + safeAreaInsets.Top, padding.Right, padding.Bottom);
            RootLayout.Padding = newPadding;
        }
    }
}
