/*
 * View model for a dialog that picks one check-in item. Init copies a title and items, sizes the
 * dialog from the item count and stores a callback. Choosing an item and running CloseCommand both
 * follow the same path: send "AutoResetPulse", close navigation back to the root, then call the
 * callback with the chosen item or null. IsBusy makes a second selection or close that starts
 * mid-run return early. The callback has no null check, so it must be set, normally through Init,
 * before either path runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
namespace DalnoZa.Views.CheckIn
{
    public class CheckInPersonPickerViewModel : BaseViewModel
    {
        public class InitObj
        {
            public Action<CheckInItemViewModel> OnItemSelectedAction { get; set; }      
            public CheckInItemViewModel[] Items { get; set; }
            public string Title { get; set; }
        }

        private CheckInItemViewModel[] items = Array.Empty<CheckInItemViewModel>();
        public CheckInItemViewModel[] Items
        {
            get
            {
                return items;
            }
            private set
            {
                // Arrays compare by reference here, so a fresh array from Init always counts as a
                // change.
                if (Equals(items, value))
                    return;
                items = value;
                OnPropertyChanged();
            }
        }
        private string title;
        public string Title
        {
            get
            {
                return title;
            }
            protected set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                    return;
                title = value;
                OnPropertyChanged();
            }
        }
        private GridLength dialogHeight = 350;
        public GridLength DialogHeight
        {
            get
            {
                return dialogHeight;
            }
            private set
            {
                if (Equals(dialogHeight, value))
                    return;
                dialogHeight = value;
                OnPropertyChanged();
            }
        }
        private CheckInItemViewModel selectedItem;
        public CheckInItemViewModel SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                if (Equals(selectedItem, value))
                    return;
                selectedItem = value;
                // Runs before the property change is raised, and is not awaited, so bindings see
                // the new value while the close is still pending.
                OnSelectedItemChanged();
                OnPropertyChanged();
            }
        }

        private const int TopBottomMargin = 180;
        private const int RowHeight = 50;
        private ICommand closeCommand;
        public ICommand CloseCommand
        {
            get
            {
                return closeCommand;
            }
            private set
            {
                if (Equals(closeCommand, value))
                    return;
                closeCommand = value;
                OnPropertyChanged();
            }
        }
        public Action<CheckInItemViewModel> OnItemSelectedAction;
        private bool isBusy;
        public bool IsBusy
        {
            get
            {
                return isBusy;
            }
            private set
            {
                if (isBusy == value)
                {
                    return;
                }
                isBusy = value;
                OnPropertyChanged();
            }
        }
        public CheckInPersonPickerViewModel()
        {
            CloseCommand = new Command(() => OnClose());
        }

        /// <summary>
        /// While busy, the new SelectedItem is still stored but no second close or callback starts.
        /// </summary>
        public async void OnSelectedItemChanged()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                MessageService.Send("AutoResetPulse");
                // Waits 250 ms after the message is sent before navigation begins.
                await Task.Delay(250);
                await Navigator.CloseToRoot();
                // Reads SelectedItem only after navigation finishes, so it passes whatever value
                // is current then.
                OnItemSelectedAction(SelectedItem);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// initObj must not be null; Title and Items allow it, but reading the callback does not.
        /// </summary>
        public void Init(InitObj initObj)
        {
            Title = initObj?.Title;
            Items = initObj?.Items?.ToArray();
            // At most five rows count toward the height: 3 items give 180 + 3 × 50 = 330, 8 items
            // give 180 + 5 × 50 = 430, and no items give 180.
            var itemsCount = Items != null ? Math.Min(Items.Length, 5) : 0;
            DialogHeight = TopBottomMargin + itemsCount * RowHeight;
            OnItemSelectedAction = initObj.OnItemSelectedAction;
        }
        private async Task OnClose()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                MessageService.Send("AutoResetPulse");
                await Navigator.CloseToRoot();
                // Null tells the callback that the dialog closed with no choice.
                OnItemSelectedAction(null);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
