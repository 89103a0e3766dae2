using PropertyChanged;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Fody weaves INotifyPropertyChanged in at build; derived entry types inherit it.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ParkingItemViewModel
    {
    }
}
