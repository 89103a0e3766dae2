/*
 * Holds a command for this home item, reporting a change through OnPropertyChanged whenever a
 * different command is assigned, so bound views can pick up the new one.
 */
using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;
using Point = Xamarin.Forms.Point;

namespace DalnoZa.Views.User
{
    public class HomeUpcomingBookingsItemViewModel : HomeItemViewModel
    {
        private System.Windows.Input.ICommand _seeAllBookingsCommand;

        public System.Windows.Input.ICommand SeeAllBookingsCommand
        {
            get => _seeAllBookingsCommand;
            set
            {
                // Reassigning the same command returns early and raises no change notification.
                if (Equals(_seeAllBookingsCommand, value)) return;

                _seeAllBookingsCommand = value;
                OnPropertyChanged(nameof(SeeAllBookingsCommand));
            }
        }
    }
}
