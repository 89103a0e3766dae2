/*
 * Keeps this view's content clear of the device's safe areas. When the safe-area insets property
 * changes, the left and right insets pad the filter layout and the list, and the top and bottom
 * insets go to the list through SetInsets.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
    public partial class AlternativeRoomSelectorView : BaseView
    {
        public AlternativeRoomSelectorView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only a safe-area change triggers this layout update; other property changes just
            // reach the base handler.
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged() 
        {
            var safeAreaInsets = this.GetSafeAreaInsets();
            // For example, insets of 10,20,10,30 give horizontal spacing of 10,0,10,0 and section
            // spacing of 0,20,0,30.
            var horizontalSpacing = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
            var sectionSpacing = new Thickness(0, safeAreaInsets.Top, 0, safeAreaInsets.Bottom);

            FilterLayout.Padding = horizontalSpacing;
            ListView.Margin = horizontalSpacing;

            ListView.SetInsets(sectionSpacing);
        }
    }
}
