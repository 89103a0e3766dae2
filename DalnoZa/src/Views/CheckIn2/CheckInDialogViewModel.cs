/*
 * Backs a Xamarin.Forms picker dialog. Init copies a title, the rows and a selection callback from
 * an InitObj, then sizes the dialog to the row count. Tapping a row marks it as the only selected
 * one, hands it to the callback and closes navigation back to the root. The close command closes
 * without a selection, and IsBusy keeps repeated taps from starting a second close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2 {
	public class CheckInDialogViewModel : BaseViewModel {
		const int TopBottomMargin = 180;
		const int RowHeight = 50;
		
		CheckInDialogItemsViewModel[] _items = Array.Empty<CheckInDialogItemsViewModel>();
		public CheckInDialogItemsViewModel[] Items {
			get => _items;
			private set {
				if (Equals(_items, value))
					return;

				_items = value;

				OnPropertyChanged(nameof (Items));
			}
		}

		string _title;
		public string Title {
			get => _title;
			protected set {
				if (string.Equals(_title, value, StringComparison.Ordinal))
					return;

				_title = value;
				OnPropertyChanged(nameof (Title));
			}
		}

		/// <summary>
		/// Height used until Init recomputes it from the row count.
		/// </summary>
		GridLength _dialogHeight = (GridLength) 350d;
		public GridLength DialogHeight
		{
			get => _dialogHeight;
			private set
			{
				if (EqualityComparer<GridLength>.Default.Equals(_dialogHeight, value))
					return;

				_dialogHeight = value;

				OnPropertyChanged(nameof (DialogHeight));
			}
		}

		int _selectedId;
		public int SelectedID
		{
			get => _selectedId;
			set
			{
				if (_selectedId == value)
					return;

				_selectedId = value;

				OnPropertyChanged(nameof (SelectedID));
			}
		}

		string _selectedString = "";
		public string SelectedString {
			get => _selectedString;
			set {
				if (string.Equals(_selectedString, value, StringComparison.Ordinal))
					return;

				_selectedString = value;

				OnPropertyChanged(nameof (SelectedString));
			}
		}

		ICommand _closeCommand;
		public ICommand CloseCommand {
			get => _closeCommand;
			private set {
				if (Equals(_closeCommand, value))
					return;

				_closeCommand = value;

				OnPropertyChanged(nameof (CloseCommand));
			}
		}

		ICommand _itemTappedCommand;
		public ICommand ItemTappedCommand
		{
			get => _itemTappedCommand;
			private set
			{
				if (Equals(_itemTappedCommand, value))
					return;

				_itemTappedCommand = value;

				OnPropertyChanged(nameof (ItemTappedCommand));
			}
		}

		bool _isBusy;
		public bool IsBusy {
			get => _isBusy;
			private set {
				if (_isBusy == value)
					return;

				_isBusy = value;

				OnPropertyChanged(nameof (IsBusy));
			}
		}

		Action<CheckInDialogItemsViewModel> _onItemSelectedAction;

		public CheckInDialogViewModel() {
			CloseCommand = new Command(() => OnClose());
			ItemTappedCommand = new Command<ItemTappedEventArgs>(i => OnItemTapped(i));
		}

		public void Init (InitObj initObj)
		{
			Title = initObj?.Title;
			Items = initObj?.Items?.ToArray();
			// Visible rows are capped at five. For example, 3 items give 180 + 3*50 = 330, 8 items
			// give 180 + 5*50 = 430, and no items give 180.
			var rows = Items != null ? Math.Min(Items.Length, 5) : 0;
			DialogHeight = (GridLength) (TopBottomMargin + rows * RowHeight);
			// A null initObj leaves the title, items and callback null.
			_onItemSelectedAction = initObj?.OnItemSelectedAction;
		}

		async Task OnClose() {
			// Ignores taps while a close is still awaiting navigation. The finally block clears
			// the flag even if navigation throws.
			if (IsBusy)
				return;

			IsBusy = true;
			try {
				MessageService.Send("AutoResetPulse");
				await Navigator.CloseToRoot();
			}
			finally {
				IsBusy = false;
			}
		}

		async Task OnItemTapped(ItemTappedEventArgs e)
		{
			// Taps on anything other than a dialog row do nothing.
			if (!(e.Item is CheckInDialogItemsViewModel item))
				return;
			
			// Reference comparison, so only the tapped instance ends up selected and every other
			// row is cleared.
			foreach (var x in Items)
				x.IsSelected = x == item;

			// The callback runs before the dialog closes and is skipped when none was supplied.
			_onItemSelectedAction?.Invoke (item);

			await Navigator.CloseToRoot();
		}

		/// <summary>
		/// Arguments for Init. Items is copied into a new array, so later changes to this array do
		/// not reach the dialog.
		/// </summary>
		public class InitObj
		{
			public Action<CheckInDialogItemsViewModel> OnItemSelectedAction { get; set; }
			public CheckInDialogItemsViewModel[] Items { get; set; }
			public string Title { get; set; }
		}
	}
}
