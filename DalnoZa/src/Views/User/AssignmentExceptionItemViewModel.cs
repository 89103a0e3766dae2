/*
 * Bindable data for one exception row. The change-date and remove commands are handed in by the
 * owner, so one command instance can serve many rows.
 */
using System;
using System.Windows.Input;
using PropertyChanged;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// One exception period of an assignment; its row passes itself to the shared commands.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AssignmentExceptionItemViewModel
    {
        public AssignmentExceptionItemViewModel(ICommand changeDateFromCommand, ICommand changeDateToCommand, ICommand removeExceptionCommand)
        {
            ChangeDateFromCommand = changeDateFromCommand;
            ChangeDateToCommand = changeDateToCommand;
            RemoveExceptionCommand = removeExceptionCommand;
        }

        public int? Id { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        /// <summary>
        /// Dates show in the short date format of the current culture. An unset date shows the
        /// start or end placeholder text instead.
        /// </summary>
        public string DateFromDisplay => DateFrom?.ToString("d") ?? Resources.Strings.EntityAssignmentException_StartDate;
        public string DateToDisplay => DateTo?.ToString("d") ?? Resources.Strings.EntityAssignmentException_EndDate;
        public ICommand ChangeDateFromCommand { get; }
        public ICommand ChangeDateToCommand { get; }
        public ICommand RemoveExceptionCommand { get; }
    }
}
