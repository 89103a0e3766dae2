/*
 * Drives a list selector. Init supplies a title, the items and a callback. Tapping an item invokes
 * the callback with that item and then closes the screen through the navigator. Init accepts a
 * null argument or null items and leaves an empty array in that case.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Lists
{
	[ViewType(typeof(ListSelectorView))]
	public class StringListSelectorViewModel : BaseViewModel
	{
		public class InitObj
		{
			public Action<ListItemViewModel> OnItemSelectedAction { get; set; }
			public ListItemViewModel[] Items { get; set; }
			public string Title { get; set; }
		}

		public StringListSelectorViewModel()
		{
			this.ItemTappedCommand = new Command<ItemTappedEventArgs>(i => OnItemTapped(i));
		}

		public void Init(InitObj initObj)
		{
			this.Title = initObj?.Title;
			// ToArray copies the items into a new array, so later changes to the caller's array do
			// not reach this list.
			this.Items = initObj?.Items?.ToArray() ?? Array.Empty<ListItemViewModel>();
			this._onItemSelectedAction = initObj?.OnItemSelectedAction;
		}

		private Action<ListItemViewModel> _onItemSelectedAction;
		private ListItemViewModel[] _items = Array.Empty<ListItemViewModel>();
		public ListItemViewModel[] Items
		{
			get => this._items;
			protected set
			{
				if (Equals(this._items, value))
				{
					return;
				}

				this._items = value;
				this.OnPropertyChanged();
			}
		}

		private System.Windows.Input.ICommand _itemTappedCommand;
		public System.Windows.Input.ICommand ItemTappedCommand
		{
			get => this._itemTappedCommand;
			private set
			{
				if (Equals(this._itemTappedCommand, value))
				{
					return;
				}

				this._itemTappedCommand = value;
				this.OnPropertyChanged();
			}
		}

		private string _title;
		public string Title
		{
			get => this._title;
			protected set
			{
				if (string.Equals(this._title, value, StringComparison.Ordinal))
				{
					return;
				}

				this._title = value;
				this.OnPropertyChanged();
			}
		}

		private async Task OnItemTapped(ItemTappedEventArgs e)
		{
			// Taps on anything other than a ListItemViewModel are ignored and leave the screen
			// open.
			if (!(e.Item is ListItemViewModel item))
			{
				return;
			}

			// The callback runs before the screen closes, and with no callback set the screen
			// still closes.
			this._onItemSelectedAction?.Invoke(item);
            await Navigator.Close();
		}
	}
}
