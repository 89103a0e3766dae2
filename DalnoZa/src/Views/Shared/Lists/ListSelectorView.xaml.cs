/*
 * Reacts to safe-area inset changes on this view by moving its list clear of them, with horizontal
 * and vertical insets handled differently.
 */
using System.Runtime.CompilerServices;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Lists
{
	public partial class ListSelectorView : BaseView
	{
		public ListSelectorView()
		{
			InitializeComponent();
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
			{
				this.OnSafeAreaInsetsChanged();
			}
		}

		private void OnSafeAreaInsetsChanged()
		{
			var safeAreaInsets = this.GetSafeAreaInsets();
			// Side insets become an outer margin on the list, while top and bottom insets go to
			// the list through SetInsets instead.
			ListView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
			ListView.SetInsets(new Thickness(0, safeAreaInsets.Top, 0, safeAreaInsets.Bottom));
		}
	}
}
