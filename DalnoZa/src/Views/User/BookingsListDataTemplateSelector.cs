/*
 * Chooses the cell for each entry in the bookings list by the type of its view model. Group view
 * models get a group cell. Item view models get an item cell that passes the cell's appear and
 * disappear events on to its view.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
	public class BookingsListDataTemplateSelector : DataTemplateSelector
	{
		/// <summary>
		/// Each selector creates its two templates once and hands the same instances back for every
		/// matching item.
		/// </summary>
		private readonly DataTemplate _groupTemplate = new DataTemplate(typeof(BookingsGroupCell));
		private readonly DataTemplate _itemTemplate = new DataTemplate(typeof(BookingsItemCell));

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			switch (item)
			{
				case BookingsGroupViewModel _: return _groupTemplate;
				case BookingsItemViewModel _: return _itemTemplate;
				// Items of any other type get no template from this selector.
				default: return null;
			}
		}

		class BookingsGroupCell : ViewCell
		{
			public BookingsGroupCell() => View = new BookingsGroupView();
		}

		class BookingsItemCell : ViewCell
		{
			private readonly BookingsItemView _view;
			public BookingsItemCell() => View = _view = new BookingsItemView();
			protected override void OnAppearing()
			{
				// The view is told it has appeared before the base handler runs. When
				// disappearing, the same order is used.
				_view?.Appeared();
				base.OnAppearing();
			}

			protected override void OnDisappearing()
			{
				_view?.Disappeared();
				base.OnDisappearing();
			}
		}
	}
}
