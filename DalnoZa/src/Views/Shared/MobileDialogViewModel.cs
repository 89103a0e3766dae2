/*
 * Backs a popup list dialog: Init copies the title, items and selection callback from a NavObj,
 * then sizes the dialog to as many rows as fit the screen. A tap reaches OnItemTapped through
 * ItemTappedCommand. It marks the tapped item as the only selected one and passes it to the
 * callback. Taps depend on Init having run first, since the items and callback come only from it.
 * Until Init runs, DialogHeight stays at 350.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared
{
	public class MobileDialogViewModel : PopupViewModel
	{
		private string _title;
		private MobileDialogItemsViewModel[] _items = Array.Empty<MobileDialogItemsViewModel>();
		private GridLength _dialogHeight = 350;
		private int _selectedID;
		private string _selectedString = "";
		private Action<MobileDialogItemsViewModel> _onItemSelectedAction;
		private ICommand _itemTappedCommand;
		private double _displayHeight;

		public string Title
		{
			get => _title;

			private set
			{
				if (string.Equals(_title, value))
				{
					return;
				}

				_title = value;
				OnPropertyChanged(nameof(Title));
			}
		}

		public MobileDialogItemsViewModel[] Items
		{
			get => _items;

			private set
			{
				if (Equals(_items, value))
				{
					return;
				}

				_items = value;
				OnPropertyChanged(nameof(Items));
			}
		}

		public GridLength DialogHeight
		{
			get => _dialogHeight;

			private set
			{
				if (Equals(_dialogHeight, value))
				{
					return;
				}

				_dialogHeight = value;
				OnPropertyChanged(nameof(DialogHeight));
			}
		}

		public int SelectedID
		{
			get => _selectedID;
			set
			{
				if (_selectedID == value)
				{
					return;
				}

				_selectedID = value;
                OnPropertyChanged(nameof(SelectedID));
			}
		}

		public string SelectedString
		{
			get => _selectedString;
			set
			{
				if (string.Equals(_selectedString, value))
				{
					return;
				}

				_selectedString = value;
                OnPropertyChanged(nameof(SelectedString));
			}
		}
		
		public ICommand ItemTappedCommand
		{
			get => _itemTappedCommand;
			private set
			{
				if (Equals(_itemTappedCommand, value))
				{
					return;
				}

				_itemTappedCommand = value;
                OnPropertyChanged(nameof(ItemTappedCommand));
			}
		}

		public double DisplayHeight
		{
			get => _displayHeight;
			set
			{
				if (_displayHeight == value)
				{
					return;
				}

				_displayHeight = value;
                OnPropertyChanged(nameof(DisplayHeight));
			}
		}

		public MobileDialogViewModel()
		{
            // OnItemTapped contains no await, so all of the tap handling runs synchronously inside
            // the command.
            ItemTappedCommand = new Command<ItemTappedEventArgs>(i => OnItemTapped(i));
		}

		/// <summary>
		/// The dialog height is this fixed 150 plus 45 for each visible row.
		/// </summary>
		private const int TopBottomMargin = 150;
		private const int RowHeight = 45;

		private async Task OnItemTapped(ItemTappedEventArgs e)
		{
			if (!(e.Item is MobileDialogItemsViewModel selectedItem))
			{
				return;
			}

			foreach (MobileDialogItemsViewModel item in Items)
			{
				// This is a reference comparison: only the tapped instance ends up true, and every
				// other item is cleared.
				item.IsSelected = item == selectedItem;
			}

            _onItemSelectedAction?.Invoke(selectedItem);
		}

		public void Init(NavObj navObj)
		{
			Title = navObj.Title;
			Items = navObj.Items;
			_onItemSelectedAction = navObj.OnItemSelectedAction;

			// MainDisplayInfo.Height is in pixels; dividing by density gives device-independent
			// units, the units Forms layouts use.
			DisplayHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
			
			// The cast applies before the division, so the division is on integers. At 400 units,
			// (400 - 200) / 45 = 4. With 10 items that draws 4 rows and gives 150 + 4 * 45 = 330.
			// With 2 items it gives 240. The extra 50 is subtracted only when counting rows.
			int rowsToDraw = Items is null
				? 0
				: Math.Min(Items.Length, (int)(DisplayHeight - (TopBottomMargin + 50)) / RowHeight);

			DialogHeight = TopBottomMargin + (rowsToDraw * RowHeight);
		}

		public class NavObj
		{
			public string Title { get; set; }
			public Action<MobileDialogItemsViewModel> OnItemSelectedAction { get; set; }
			public MobileDialogItemsViewModel[] Items { get; set; }
		}
	}

	/// <summary>
	/// The attribute adds change notification to these auto-properties, so setting IsSelected in
	/// OnItemTapped updates the bound row.
	/// </summary>
	[AddINotifyPropertyChangedInterface]
	public class MobileDialogItemsViewModel
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public bool IsSelected { get; set; }
	}
}
