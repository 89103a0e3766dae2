/*
 * Chooses the home list cell layout for each item by the runtime type of its view model. Each
 * selector builds its five templates once and reuses them. Each template wraps a private ViewCell
 * subclass whose constructor creates the matching view.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
	public class HomeItemDataTemplateSelector : DataTemplateSelector
	{
		private readonly DataTemplate bookingItemTemplate = new DataTemplate(typeof(HomeBookingItemCell));
		private readonly DataTemplate noBookingsItemTemplate = new DataTemplate(typeof(HomeNoBookingsItemCell));
		private readonly DataTemplate upcomingBookingsItemTemplate = new DataTemplate(typeof(HomeUpcomingBookingsItemCell));
		private readonly DataTemplate appRatingItemTemplate = new DataTemplate(typeof(HomeAppRatingItemCell));
		private readonly DataTemplate assignedItemTemplate = new DataTemplate(typeof(HomeAssignedItemCell));

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			switch (item)
			{
				case HomeBookingItemViewModel _:
					return bookingItemTemplate;
				case HomeNoBookingsItemViewModel _:
					return noBookingsItemTemplate;
				case HomeUpcomingBookingsItemViewModel _:
					return upcomingBookingsItemTemplate;
				case HomeAppRatingItemViewModel _:
					return appRatingItemTemplate;
				case HomeAssignedItemViewModel _:
					return assignedItemTemplate;

				// Any HomeItemViewModel subclass without a case above gets null here, so each new
				// item type needs its own case and cell.
				default:
					return null;
			}
		}

		/// <summary>
		/// Its DataTemplate builds a new cell, and so a new view, each time the list asks for
		/// content.
		/// </summary>
		private class HomeBookingItemCell : ViewCell
		{
			public HomeBookingItemCell()
			{
				View = new HomeBookingItemView();
			}
		}

		private class HomeNoBookingsItemCell : ViewCell
		{
			public HomeNoBookingsItemCell()
			{
				View = new HomeNoBookingsItemView();
			}
		}

		private class HomeUpcomingBookingsItemCell : ViewCell
		{
			public HomeUpcomingBookingsItemCell()
			{
				View = new HomeUpcomingBookingsItemView();
			}
		}

		private class HomeAppRatingItemCell : ViewCell
		{
			public HomeAppRatingItemCell()
			{
				View = new HomeAppRatingItemView();
			}
		}

		private class HomeAssignedItemCell : ViewCell
		{
			public HomeAssignedItemCell()
			{
				View = new HomeAssignedItemView();
			}
		}
	}
}
