/*
 * Keeps the filter bar and list clear of the device's safe area: when the attached safe-area
 * insets property changes, the left and right insets become side spacing and the top and bottom
 * insets go to the list.
 */
using System.Runtime.CompilerServices;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookParkingSelectorView : BaseView
    {
        public BookParkingSelectorView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only the attached safe-area property triggers relayout; every other property change
            // just goes to the base handler.
            if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            Thickness insets = this.GetSafeAreaInsets();
            // Vertical insets are zeroed here because they are passed to the list separately
            // through SetInsets.
            Thickness padding = new Thickness(insets.Left, 0, insets.Right, 0);
            FilterLayout.Padding = padding;
            ListView.Margin = padding;
            ListView.SetInsets(new Thickness(0, insets.Top, 0, insets.Bottom));
        }
    }
}
