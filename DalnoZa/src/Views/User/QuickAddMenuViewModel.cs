/*
 * Builds the quick-add popup's list of booking shortcuts and handles taps on them. Init adds one
 * entry for each permission flag set in NavObj. Each entry carries the shared tap command and the
 * view model type to open. A tap closes the popup and then opens that type through Navigator, and
 * IsBusy blocks further taps until both steps finish.
 */
using DalnoZa.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using System.ComponentModel;

namespace DalnoZa.Views.User
{
    public class QuickAddMenuViewModel : PopupViewModel
    {
        /// <summary>
        /// Shared by every menu item. It takes the tapped QuickAddMenuItemViewModel as its
        /// parameter and discards the task returned by OnItemTapped.
        /// </summary>
        ICommand itemTappedCommand;
        public ICommand ItemTappedCommand { get => itemTappedCommand; private set => SetProperty(ref itemTappedCommand, value); }

        public List<QuickAddMenuItemViewModel> Items { get => items; private set => SetProperty(ref items, value); }
        List<QuickAddMenuItemViewModel> items;

        public bool IsBusy { get => isBusy; private set => SetProperty(ref isBusy, value); }
        bool isBusy;

        public QuickAddMenuViewModel() : base()
        {
            // Define Commands

            ItemTappedCommand = new Command<QuickAddMenuItemViewModel>((item) => { OnItemTapped(item); });

            // Init List

            Items = new List<QuickAddMenuItemViewModel>();

        }

        /// <summary>
        /// Appends to the list created in the constructor without clearing it. Because it is a
        /// plain List, the additions raise no PropertyChanged.
        /// </summary>
        public void Init(NavObj navObj)
        {
            // Entries follow a fixed order of room, desk, then parking. Flags that are false add
            // nothing, so all flags false leaves the list empty.
            if (navObj.CanBookRoom)
            {
                Items.Add(new QuickAddMenuItemViewModel
                {
                    Description = Strings.QuickAddMenu_BookRoom,
                    Icon = "button_quick_room",
                    ViewModelType = typeof(BookRoomSelectorViewModel),
                    TappedCommand = ItemTappedCommand
                });
            }

            if (navObj.CanBookDesk)
            {
                Items.Add(new QuickAddMenuItemViewModel
                {
                    Description = Strings.QuickAddMenu_BookDesk,
                    Icon = "button_quick_desk",
                    ViewModelType = typeof(BookDeskSelectorViewModel),
                    TappedCommand = ItemTappedCommand
                });
            }

            if (navObj.CanBookParking)
            {
                Items.Add(new QuickAddMenuItemViewModel
                {
                    Description = Strings.QuickAddMenu_BookParking,
                    Icon = "button_quick_parking",
                    ViewModelType = typeof(BookParkingSelectorViewModel),
                    TappedCommand = ItemTappedCommand
                });
            }
        }

        async Task OnItemTapped(QuickAddMenuItemViewModel item)
        {
            // Drops taps that arrive while a previous tap is still awaiting close or navigation,
            // so a double tap opens only one screen.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // The popup is closed before navigating, so the new screen is not shown beneath
                // it.
                await PopupService.Close();
                await Navigator.Show(item.ViewModelType, null);
            }
            finally
            {
                // Runs even if Close or Show throws, so the menu does not stay locked.
                IsBusy = false;
            }
        }

        public class NavObj
        {
            public bool CanBookRoom { get; set; }
            public bool CanBookDesk { get; set; }
            public bool CanBookParking { get; set; }
        }
    }
}
