/*
 * Pads the bookings list away from the screen's unsafe side edges whenever this view's attached
 * safe-area insets property changes.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User {
	public partial class BookingsListView : BaseView {

		public BookingsListView ()
		{
			InitializeComponent ();
		}

		protected override void OnPropertyChanged ([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged (propertyName);
			// Other property changes are ignored, so the margin is only recomputed when the insets
			// change.
			if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName) {
				OnSafeAreaInsetsChanged ();
			}
		}

		private void OnSafeAreaInsetsChanged ()
		{
			var safeInsets = DalnoZa.Extensions.ViewExtensions.GetSafeAreaInsets(this);
			// Only the left and right insets are applied; top and bottom margins stay zero.
			ListView.Margin = new Thickness(safeInsets.Left, 0, safeInsets.Right, 0);
		}
	}
}
