/*
 * Holds one named booking group with its start date and items; Fody weaves change notification
 * into each property setter.
 */
using System;

using PropertyChanged;

namespace DalnoZa.Views.User
{
    [AddINotifyPropertyChangedInterface]
    public class BookingsGroupViewModel : BookingsBaseViewModel
    {
        public string Name { get; set; }

        public DateTime StartDate { get; set; }

        public BookingsItemViewModel[] Items { get; set; }
    }
}
