using System;
using System.ComponentModel;
using System.Linq.Expressions;
using PropertyChanged;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Fody weaves change notices into auto-properties at build; derived entry types inherit them
    /// and raise their own through RaisePropertyChanged.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ParkingItemViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the change notice of the property the expression reads, e.g. () => Name.
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }
    }
}
