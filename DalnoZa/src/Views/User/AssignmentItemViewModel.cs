/*
 * Bindable data for one assignment row. The edit command is handed in by the owner, and the two
 * display properties are computed from the fields on each read.
 */
using System;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Utilities;
using PropertyChanged;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// One assignment of a desk: its dates, who holds it, and the exceptions of the signed-in
    /// user's own assignments.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AssignmentItemViewModel
    {
        public AssignmentItemViewModel(ICommand editAssignmentCommand)
        {
            EditAssignmentCommand = editAssignmentCommand;
        }

        public int Id { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public string UserFirstName { get; set; }
        public string UserSurname { get; set; }
        public bool ShowAssignments { get; set; }
        public bool IsMine { get; set; }
        public string AssignmentMessage { get; set; }
        public EntityAssignmentQuery.EntityAssignmentExceptionModel[] AssignmentExceptions { get; set; }
        public bool ShowExceptionsNote { get; set; }
        /// <summary>
        /// Reads as the short start date, " - ", then the short end date, or the ongoing text when
        /// DateTo is null.
        /// </summary>
        public string Display => DateFrom.ToString("d") + " - " + (DateTo?.ToString("d") ?? Resources.Strings.EntityAssignmentOngoing);
        public string DisplayName => StringFormatter.GetFullName(UserFirstName, UserSurname);
        public ICommand EditAssignmentCommand { get; }
    }
}
