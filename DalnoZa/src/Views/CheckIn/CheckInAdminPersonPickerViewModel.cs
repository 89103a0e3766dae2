/*
 * Backs a picker dialog that lists check-in items and reports the user's choice through a
 * callback. Init copies the title and items from an InitObj, sizes the dialog to at most five
 * rows, and stores the callback. Choosing an item waits briefly, closes the dialog and then passes
 * the item to the callback. The close command instead returns to the root page and passes null.
 * Both paths share the IsBusy flag, so a selection or close that arrives while the other is
 * running is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class CheckInAdminPersonPickerViewModel : BaseViewModel
    {
        /// <summary>
        /// Carries the values that Init reads; Init copies Items into a new array.
        /// </summary>
        public class InitObj
        {
            public Action<CheckInItemViewModel> OnItemSelectedAction { get; set; }
            public CheckInItemViewModel[] Items { get; set; }
            public string Title { get; set; }
        }

        public CheckInItemViewModel[] Items
        {
            get => items;
            private set
            {
                if (Equals(items, value)) return;
                items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public string Title
        {
            get => title;
            protected set
            {
                if (string.Equals(title, value, StringComparison.Ordinal)) return;
                title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public GridLength DialogHeight
        {
            get => dialogHeight;
            private set
            {
                if (EqualityComparer<GridLength>.Default.Equals(dialogHeight, value)) return;
                dialogHeight = value;
                OnPropertyChanged(nameof(DialogHeight));
            }
        }

        public bool IsAdmin
        {
            get => isAdmin;
            protected set
            {
                if (isAdmin == value) return;
                isAdmin = value;
                OnPropertyChanged(nameof(IsAdmin));
            }
        }

        /// <summary>
        /// Setting a different item starts the select-and-close sequence before observers are told
        /// that the property changed.
        /// </summary>
        public CheckInItemViewModel SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(selectedItem, value)) return;
                selectedItem = value;
                OnSelectedItemChanged();
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public Action<CheckInItemViewModel> OnItemSelectedAction;

        public ICommand CloseCommand
        {
            get => closeCommand;
            private set
            {
                if (Equals(closeCommand, value)) return;
                closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        public bool IsBusy
        {
            get => isBusy;
            private set
            {
                if (isBusy == value) return;
                isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Dialog height is this fixed allowance plus RowHeight for each visible row.
        /// </summary>
        const int TopBottomMargin = 180;
        const int RowHeight = 50;

        CheckInItemViewModel[] items = Array.Empty<CheckInItemViewModel>();
        string title;
        /// <summary>
        /// Used until Init recomputes it from the item count.
        /// </summary>
        GridLength dialogHeight = 350;
        bool isAdmin;
        CheckInItemViewModel selectedItem;
        ICommand closeCommand;
        bool isBusy;

        public CheckInAdminPersonPickerViewModel()
        {
            CloseCommand = new Command(() => { _ = OnClose(); });
        }

        /// <summary>
        /// Invokes the callback only after the 250 ms delay and the dialog close have both
        /// finished; IsBusy is cleared even if either step throws.
        /// </summary>
        public async void OnSelectedItemChanged()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                await Task.Delay(250);
                await Navigator.Close();

                OnItemSelectedAction.Invoke(SelectedItem);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public void Init(InitObj initObj)
        {
            Title = initObj?.Title;
            Items = initObj?.Items?.ToArray();

            // Caps visible rows at five. For example, 3 items give 180 + 3*50 = 330, 7 items give
            // 180 + 5*50 = 430, and null items give 180.
            int visibleItems = Items != null ? Math.Min(Items.Length, 5) : 0;
            DialogHeight = TopBottomMargin + visibleItems * RowHeight;
            OnItemSelectedAction = initObj.OnItemSelectedAction;
        }

        /// <summary>
        /// Returns to the root page, then calls the callback with null to signal that no item was
        /// chosen.
        /// </summary>
        async Task OnClose()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                await Navigator.CloseToRoot();
                OnItemSelectedAction.Invoke(null);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
