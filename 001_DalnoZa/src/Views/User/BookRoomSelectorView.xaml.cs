using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Interactions;

namespace DalnoZa.Views.User
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookRoomSelectorView : BaseView
	{
		IDisposable _availabilityChangedSubscription = null;

		public BookRoomSelectorView()
		{
			InitializeComponent();
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
			{
				OnSafeAreaInsetsChanged();
			}
		}

		void OnSafeAreaInsetsChanged()
		{
			Thickness safeAreaInsets = this.GetSafeAreaInsets();
			// Only the side insets become padding; top and bottom go to the list as insets instead
			// of shrinking it.
			Thickness padding = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);

			FilterLayout.Padding = padding;
			ListView.Margin = padding;
			ListView.SetInsets(new Thickness(0, safeAreaInsets.Top, 0, safeAreaInsets.Bottom));
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Clear the subscription, if it exists
			if (_availabilityChangedSubscription != null)
			{
				_availabilityChangedSubscription.Dispose();
				_availabilityChangedSubscription = null;
			}

			if (BindingContext is BookRoomSelectorViewModel vm)
			{
				_availabilityChangedSubscription = new WeakEventSubscription<BookRoomSelectorViewModel, EventArgs>(vm, nameof(BookRoomSelectorViewModel.AvailabilityChanged), OnAvailabilityChanged);
			}
		}

		void OnAvailabilityChanged(object sender, EventArgs e)
		{
			FloorplanView?.InvalidateItems();
		}

		void OnBeginLoadingFloorplanImage(object sender, EventArgs e)
		{
			FloorplanView.IsVisible = false;
			LoadingFloorplanLabel.IsVisible = true;
		}

		void OnEndLoadingFloorplanImage(object sender, FloorplanLoadCompleteEventArgs e)
		{
			LoadingFloorplanLabel.IsVisible = false;
			// The label is hidden either way, but the floorplan stays hidden if the image failed
			// to load.
			FloorplanView.IsVisible = e.ImageLoaded;
		}
	}
}
