/*
 * Keeps the scroll view clear of the device's left and right safe-area insets by watching an
 * attached inset property and copying its side values into the scroll view's margin whenever that
 * property changes.
 */
using DalnoZa.Extensions;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceSelectorFilterView : BaseView
    {
        public DeviceSelectorFilterView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only the property name arrives here, so the attached inset property is matched by
            // name after the base handler has run.
            if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
                OnSafeAreaInsetsChanged();
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeInsets = this.GetSafeAreaInsets();
            // Top and bottom stay zero, so only horizontal insets are applied.
            ScrollView.Margin = new Thickness(safeInsets.Left, 0, safeInsets.Right, 0);
        }
    }
}
