using Xamarin.Forms;

namespace DalnoZa.Views.User
{
	/// <summary>
	/// Picks a header cell for group rows and a booking cell for item rows; any other item type
	/// gets null.
	/// </summary>
	public class BookingsListDataTemplateSelector : DataTemplateSelector
	{
		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			switch (item)
			{
				case BookingsGroupViewModel _: return new DataTemplate(typeof(BookingsGroupCell));
				case BookingsItemViewModel _: return new DataTemplate(typeof(BookingsItemCell));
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
			/// <summary>
			/// Forwards the cell's visibility to the view so it can start or stop its own work
			/// while on screen.
			/// </summary>
			protected override void OnAppearing()
			{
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
