/*
 * Reapplies the device's left and right safe-area insets as horizontal scroll-view margin whenever
 * the attached inset property changes on this view.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using DalnoZa.Extensions;

namespace DalnoZa.Views.User 
{
	public partial class BookingsListFilterView : BaseView { public BookingsListFilterView(){InitializeComponent();}

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
                OnSafeAreaInsetsChanged();
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = this.GetSafeAreaInsets();

            // Top and bottom stay zero, so only side insets move the content: a left inset of 44
            // becomes a 44 left margin.
            ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }
    }
}
