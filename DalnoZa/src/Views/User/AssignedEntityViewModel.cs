/*
 * Drives a screen for creating or editing one entity assignment, which is a start date, an
 * optional end date, and a list of exception periods. Init must run first: it seeds the dates,
 * titles and exception rows from an InitObj. After that, the bound commands open a date picker or
 * edit the exception collection. Every command checks the shared IsBusy flag, which combines
 * IsSaveBusy and IsOtherBusy, so only one action runs at a time. Saving validates the dates,
 * builds an EntityAssignmentSaveCommand request, reports connection or server errors through the
 * alert service, and on success starts a sync and closes the view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Picked dates are normalised to a fixed time of day using the midnight and midday spans.
    /// Comparisons in validation therefore see those times as well as the calendar days.
    /// </summary>
    public class AssignedEntityViewModel : BaseViewModel
    {
        /// <summary>
        /// The raw exceptions handed in through Init, covering all assignments. BindExceptions
        /// turns only this assignment's exceptions into editable rows in AssignmentExceptions.
        /// </summary>
        private EntityAssignmentQuery.EntityAssignmentExceptionModel[] exceptionsModel;
        private ObservableCollection<AssignmentExceptionItemViewModel> assignmentExceptions = new ObservableCollection<AssignmentExceptionItemViewModel>();
        /// <summary>
        /// Filled from the edited rows only during save, then sent as the request's Exceptions.
        /// </summary>
        private EntityAssignmentSaveCommand.EntityAssignmentExceptionModel[] exceptionSaveModel;
        private EntityAssignmentQuery.EntityAssignmentModel assignmentModel;
        private string message;
        private string description;
        private bool isSaveBusy;
        private bool isOtherBusy;
        private DateTime dateFrom;
        private DateTime? dateTo;
        private int _entityId;
        private DateTime? lastAssignmentEnd;
        private EntityType _entityType;
        /// <summary>
        /// Added to a date's Date part to pin its time of day: midnight for initial start dates and
        /// picker arguments, midday for picked dates and the saved start.
        /// </summary>
        private TimeSpan midnightTimespan = new TimeSpan(0, 0, 0);
        private TimeSpan middayTimespan = new TimeSpan(12, 0, 0);
        private readonly IDatePickerDialogService _datePickerDialogService;
        private readonly ISyncManager _syncManager;
        private readonly IAlertService _alertService;
        private string entityName;
        private ICommand changeDateFromCommand;
        private ICommand changeDateToCommand;
        private ICommand clearToDateCommand;
        private ICommand changeExceptionFromDateCommand;
        private ICommand changeExceptionToDateCommand;
        private ICommand addExceptionCommand;
        private ICommand removeExceptionCommand;
        private ICommand saveAssignmentCommand;

        #region Data Template Properties

        public EntityAssignmentQuery.EntityAssignmentExceptionModel[] ExceptionsModel
        {
            get => exceptionsModel;
            set
            {
                if (Equals(exceptionsModel, value))
                    return;
                exceptionsModel = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<AssignmentExceptionItemViewModel> AssignmentExceptions
        {
            get => assignmentExceptions;
            private set
            {
                if (Equals(assignmentExceptions, value))
                    return;
                assignmentExceptions = value;
                OnPropertyChanged();
            }
        }

        public EntityAssignmentSaveCommand.EntityAssignmentExceptionModel[] ExceptionSaveModel
        {
            get => exceptionSaveModel;
            set
            {
                if (Equals(exceptionSaveModel, value))
                    return;
                exceptionSaveModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// SaveButtonText and ViewTitle depend only on whether this is null, so they are raised
        /// here. A null model means a new assignment.
        /// </summary>
        public EntityAssignmentQuery.EntityAssignmentModel AssignmentModel
        {
            get => assignmentModel;
            set
            {
                if (Equals(assignmentModel, value))
                    return;
                assignmentModel = value;
                OnPropertyChanged(nameof(SaveButtonText));
                OnPropertyChanged(nameof(ViewTitle));
                OnPropertyChanged();
            }
        }

        public string Message
        {
            get => message;
            private set
            {
                if (string.Equals(message, value, StringComparison.Ordinal))
                    return;
                message = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get => description;
            private set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                    return;
                description = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Both busy setters raise IsBusy, because that combined value is the one the command
        /// handlers test.
        /// </summary>
        public bool IsSaveBusy
        {
            get => isSaveBusy;
            private set
            {
                if (isSaveBusy == value)
                    return;
                isSaveBusy = value;
                OnPropertyChanged(nameof(IsBusy));
                OnPropertyChanged();
            }
        }

        public bool IsOtherBusy
        {
            get => isOtherBusy;
            private set
            {
                if (isOtherBusy == value)
                    return;
                isOtherBusy = value;
                OnPropertyChanged(nameof(IsBusy));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Shared guard: a picker, add/remove or save in progress blocks every other command
        /// handler that checks it.
        /// </summary>
        public bool IsBusy => IsSaveBusy || IsOtherBusy ;

        public bool ToDateClearVisible => DateTo.HasValue;

        public DateTime DateFrom
        {
            get => dateFrom;
            private set
            {
                if (DateTime.Equals(dateFrom, value))
                    return;
                dateFrom = value;
                OnPropertyChanged(nameof(DateFromDisplay));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raises ToDateClearVisible, DateToDisplay and IsOngoing, because all three are computed
        /// from whether DateTo has a value.
        /// </summary>
        public DateTime? DateTo
        {
            get => dateTo;
            private set
            {
                if (Nullable<DateTime>.Equals(dateTo, value))
                    return;
                dateTo = value;
                OnPropertyChanged(nameof(ToDateClearVisible));
                OnPropertyChanged(nameof(DateToDisplay));
                OnPropertyChanged(nameof(IsOngoing));
                OnPropertyChanged();
            }
        }

        public DateTime? LastAssignmentEnd
        {
            get => lastAssignmentEnd;
            private set
            {
                if (Nullable<DateTime>.Equals(lastAssignmentEnd, value))
                    return;
                lastAssignmentEnd = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Template Static Properties

        /// <summary>
        /// The "d" format gives the short date pattern of the current culture, so the time-of-day
        /// part is never shown.
        /// </summary>
        public string DateFromDisplay => DateFrom.ToString("d");
        public string DateToDisplay => DateTo?.ToString("d") ?? Resources.Strings.EntityAssignmentOngoing;

        public string SaveButtonText => AssignmentModel == null ? Resources.Strings.EntityAssignmentAdd : Resources.Strings.EntityAssignmentSaveChanges;
        public bool IsOngoing => !DateTo.HasValue;

        /// <summary>
        /// Uses the lower-cased enum name of the entity type, so the title reads correctly only
        /// after Init has set _entityType.
        /// </summary>
        public string ViewTitle => AssignmentModel == null ? string.Format(Resources.Strings.EntityAssignmentNewTitle, _entityType.ToString().ToLower()) : string.Format(Resources.Strings.EntityAssignmentEditTitle, _entityType.ToString().ToLower());

        public string EntityName
        {
            get { return entityName; }
            private set
            {
                if (string.Equals(entityName, value, StringComparison.Ordinal))
                    return;
                entityName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true, and stays true if BindExceptions returns early because there are no
        /// matching exceptions.
        /// </summary>
        bool noExceptions = true;
        public bool NoExceptions
        {
            get
            {
                return noExceptions;
            }
            private set
            {
                if (noExceptions == value)
                    return;

                noExceptions = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Commands

        public ICommand ChangeDateFromCommand
        {
            get => changeDateFromCommand;
            private set
            {
                if (Equals(changeDateFromCommand, value))
                    return;
                changeDateFromCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand ChangeDateToCommand
        {
            get => changeDateToCommand;
            private set
            {
                if (Equals(changeDateToCommand, value))
                    return;
                changeDateToCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand ClearToDateCommand
        {
            get => clearToDateCommand;
            private set
            {
                if (Equals(clearToDateCommand, value))
                    return;
                clearToDateCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand ChangeExceptionFromDateCommand
        {
            get => changeExceptionFromDateCommand;
            set
            {
                if (Equals(changeExceptionFromDateCommand, value))
                    return;
                changeExceptionFromDateCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand ChangeExceptionToDateCommand
        {
            get => changeExceptionToDateCommand;
            set
            {
                if (Equals(changeExceptionToDateCommand, value))
                    return;
                changeExceptionToDateCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand AddExceptionCommand
        {
            get => addExceptionCommand;
            private set
            {
                if (Equals(addExceptionCommand, value))
                    return;
                addExceptionCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand RemoveExceptionCommand
        {
            get => removeExceptionCommand;
            private set
            {
                if (Equals(removeExceptionCommand, value))
                    return;
                removeExceptionCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand SaveAssignmentCommand
        {
            get => saveAssignmentCommand;
            private set
            {
                if (Equals(saveAssignmentCommand, value))
                    return;
                saveAssignmentCommand = value;
                OnPropertyChanged();
            }
        }
        #endregion

        /// <summary>
        /// Each exception row gets the three per-item commands in its constructor. A row's buttons
        /// therefore call back into this view model with the row as the command parameter.
        /// </summary>
        public AssignedEntityViewModel(
            IDatePickerDialogService datePickerDialogService,
            ISyncManager syncManager,
            IAlertService alertService
        )
        {
            _datePickerDialogService = datePickerDialogService;
            _syncManager = syncManager;
            _alertService = alertService;
            ChangeDateFromCommand = new Command(() => OnChangeFromDate());
            ChangeDateToCommand = new Command(() => OnChangeToDate());
            ClearToDateCommand = new Command(() => OnClearToDate());
            ChangeExceptionFromDateCommand = new Command<AssignmentExceptionItemViewModel>(item => ExceptionFromChangeDate(item));
            ChangeExceptionToDateCommand = new Command<AssignmentExceptionItemViewModel>(item => ExceptionToChangeDate(item));
            AddExceptionCommand = new Command(() => OnAddException());
            RemoveExceptionCommand = new Command<AssignmentExceptionItemViewModel>(item => OnRemoveException(item));
            SaveAssignmentCommand = new Command(() => OnSaveAssignment());
         }

        #region Init

        /// <summary>
        /// Call once before the view is used. The properties are set in order, so AssignmentModel
        /// and LastAssignmentEnd are ready before DateFrom is derived from them.
        /// </summary>
        public void Init(InitObj initObj)
        {
            AssignmentModel = initObj.Assignment;
            EntityName = initObj.EntityName;
            ExceptionsModel = initObj.Exceptions;
            LastAssignmentEnd = initObj.LastAssigmentEndDate;
            // Editing keeps the stored start. A new assignment with no previous one starts today.
            // Otherwise it starts the day after the last assignment ended. Example: the last end
            // is 31 March at 14:00, so DateFrom becomes 1 April at 00:00.
            DateFrom = AssignmentModel != null
                ? AssignmentModel.From_DateOnly.Date + midnightTimespan
                : LastAssignmentEnd == null
                    ? DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local).Date + midnightTimespan
                    : LastAssignmentEnd.Value.AddDays(1).Date + midnightTimespan;

            // The lifted operators give null when there is no model or no stored end, which means
            // ongoing. Example: a stored end of 30 June gives 30 June at 12:00.
            DateTo = AssignmentModel?.To_DateOnly?.Date + middayTimespan;
            _entityId = initObj.EntityId;
            _entityType = initObj.EntityType;

            Message = AssignmentModel != null
                ? string.Format(Resources.Strings.EntityAssignmentDescription, _entityType.ToString().ToLower())
                : string.Format(Resources.Strings.NewEntityAssignmentDescription, _entityType.ToString().ToLower());
            Description = string.Format(Resources.Strings.EntityAssignmentAvailabilityDescription, _entityType.ToString().ToLower());

            // Passing the model's Id as null for a new assignment makes BindExceptions add no
            // rows.
            BindExceptions(ExceptionsModel, AssignmentModel?.Id);
        }

        #endregion

        #region Command Actions

        /// <summary>
        /// Sets IsOtherBusy for the time the picker is open. The finally block clears it even if
        /// the dialog call throws or the user cancels.
        /// </summary>
        async Task OnChangeFromDate()
        {
            if (IsBusy)
                return;

            // The current start at midnight is passed as the picker's middle argument, between
            // DateTime.MinValue and DateTime.MaxValue.
            var max = DateFrom.Date + midnightTimespan;
            IsOtherBusy = true;
            try
            {
                var value = await _datePickerDialogService.Show(DateTime.MinValue, max, DateTime.MaxValue);
                // A null result means the picker returned no date, and the start is left
                // unchanged.
                if (value == null)
                    return;
                // The picked day is stored at midday, unlike the midnight start that Init sets.
                DateFrom = DateTime.SpecifyKind(value.Value, DateTimeKind.Local).Date + middayTimespan;
            }
            finally
            {
                IsOtherBusy = false;
            }
        }

        async Task OnChangeToDate()
        {
            if (IsBusy)
                return;

            // The picker date is chosen relative to the start. If the start is after today, it is
            // the day after the start; otherwise it is the current end, or today if there is none,
            // at midnight. Example: today is 1 June and DateFrom is 10 June, so the value is 11
            // June at 00:00.
            var min = DateFrom > DateTime.Today ? DateFrom.AddDays(1).Date + midnightTimespan : (DateTo ?? DateTime.Today).Date + midnightTimespan;
            IsOtherBusy = true;
            try
            {
                var value = await _datePickerDialogService.Show(DateTime.MinValue, min, DateTime.MaxValue);
                if (value == null)
                    return;
                DateTo = DateTime.SpecifyKind(value.Value, DateTimeKind.Local).Date + middayTimespan;
            }
            finally
            {
                IsOtherBusy = false;
            }
        }

        /// <summary>
        /// This has no busy guard. It also clears the end date on the loaded model, so that model
        /// no longer holds the old end.
        /// </summary>
        void OnClearToDate()
        {
            if (AssignmentModel != null)
            {
                AssignmentModel.To_DateOnly = null;
            }

            DateTo = null;
        }

        /// <summary>
        /// The new row has no dates, so Validate will reject the save until both of its dates are
        /// picked.
        /// </summary>
        void OnAddException()
        {
            if (IsBusy)
                return;

            IsOtherBusy = true;
            try
            {
                AssignmentExceptions.Add(new AssignmentExceptionItemViewModel(ChangeExceptionFromDateCommand, ChangeExceptionToDateCommand, RemoveExceptionCommand));
            }
            finally
            {
                // Recomputed in finally so the empty-state flag follows the collection count after
                // the add.
                NoExceptions = AssignmentExceptions.Count == 0;
                IsOtherBusy = false;
            }
        }

        /// <summary>
        /// Removing a row that is not in the collection leaves the count, and so NoExceptions,
        /// unchanged.
        /// </summary>
        void OnRemoveException(AssignmentExceptionItemViewModel AssignmentException)
        {
            if (IsBusy)
                return;

            IsOtherBusy = true;
            try
            {
                AssignmentExceptions.Remove(AssignmentException);
            }
            finally
            {
                NoExceptions = AssignmentExceptions.Count == 0;
                IsOtherBusy = false;
            }
        }

        async Task ExceptionFromChangeDate(AssignmentExceptionItemViewModel AssignmentException)
        {
            if (IsBusy)
                return;

            // Uses the row's own start, or today when none is set yet, as the picker's middle
            // argument.
            var max = (AssignmentException.DateFrom ?? DateTime.Today) + midnightTimespan;
            IsOtherBusy = true;
            try
            {
                var value = await _datePickerDialogService.Show(DateTime.MinValue, max, DateTime.MaxValue);
                if (value == null)
                    return;
                AssignmentException.DateFrom = DateTime.SpecifyKind(value.Value, DateTimeKind.Local).Date + middayTimespan;
            }
            finally
            {
                IsOtherBusy = false;
            }
        }

        /// <summary>
        /// Like ExceptionFromChangeDate, this writes the picked day back onto the row at midday.
        /// </summary>
        async Task ExceptionToChangeDate(AssignmentExceptionItemViewModel AssignmentException)
        {
            if (IsBusy)
                return;

            // Here + binds tighter than ??, so this reads as (row end at midnight) ?? (today at
            // midnight). A row with no end therefore opens on today.
            var max = AssignmentException.DateTo?.Date + midnightTimespan  ?? DateTime.Today.Date + midnightTimespan;
            IsOtherBusy = true;
            try
            {
                var value = await _datePickerDialogService.Show(DateTime.MinValue, max, DateTime.MaxValue);
                if (value == null)
                    return;
                AssignmentException.DateTo = DateTime.SpecifyKind(value.Value, DateTimeKind.Local).Date + middayTimespan;
            }
            finally
            {
                IsOtherBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// Returns without touching the collection if there is nothing to bind. Rows are appended,
        /// so repeated calls would add duplicates.
        /// </summary>
        private void BindExceptions(EntityAssignmentQuery.EntityAssignmentExceptionModel[] entityExceptions, int? assignmentId)
        {
            if (entityExceptions == null || entityExceptions.Length == 0)
                return;

            // A new assignment has no Id, so no stored exception can belong to it.
            if (!assignmentId.HasValue)
                return;

            // Keeps only exceptions whose EntityAssignmentId matches, moves both dates to midday
            // local time, and orders them by start so the rows appear in order.
            var entityExceptionVms = entityExceptions
                .Where(b => b.EntityAssignmentId == assignmentId)
                .Select(a =>
                {
                    return new AssignmentExceptionItemViewModel(
                                ChangeExceptionFromDateCommand,
                                ChangeExceptionToDateCommand,
                                RemoveExceptionCommand)
                    {
                        Id = a.Id,
                        DateFrom = DateTime.SpecifyKind(a.From_DateOnly, DateTimeKind.Local).Date + middayTimespan,
                        DateTo = DateTime.SpecifyKind(a.To_DateOnly, DateTimeKind.Local).Date + middayTimespan,
                    };
                })
                .OrderBy(a => a.DateFrom)
                .ToArray();


            foreach (var item in entityExceptionVms)
            {
                AssignmentExceptions.Add(item);
            }

            NoExceptions = AssignmentExceptions.Count == 0;
        }

        
        /// <summary>
        /// Save flow: validate, build the request, run the save command, then either alert and
        /// reset IsSaveBusy, or sync and close.
        /// </summary>
        async Task OnSaveAssignment()
        {
            if (IsBusy)
                return;

            // Set before the awaited validation so a second tap cannot start a parallel save. On
            // success it is not reset before the view closes.
            IsSaveBusy = true;

            var isValid = await Validate();

            if (!isValid)
            {
                IsSaveBusy = false;
                return;
            }

            // Validate has just rejected any row missing either date, so the .Value calls here
            // only run with both dates set. An empty collection gives an empty array.
            if (AssignmentExceptions != null)
            {
                ExceptionSaveModel = AssignmentExceptions.Select(e => new EntityAssignmentSaveCommand.EntityAssignmentExceptionModel()
                {
                    Id = e.Id,
                    From_DateOnly = e.DateFrom.Value,
                    To_DateOnly = e.DateTo.Value
                }).ToArray();
            }

            // When editing, the entity id and type come from the loaded model; for a new
            // assignment they come from Init. The start is sent at midday, while DateTo is sent as
            // it is, or null for an ongoing assignment.
            var request = new EntityAssignmentSaveCommand.RequestModel
            {
                Assignment = new EntityAssignmentSaveCommand.EntityAssignmentModel
                {
                    Id = AssignmentModel?.Id,
                    EntityId = AssignmentModel != null ? AssignmentModel.EntityId : _entityId,
                    EntityTypeId = (int)(AssignmentModel != null ? (EntityType)AssignmentModel.EntityTypeId : _entityType),
                    From_DateOnly = DateFrom.Date + middayTimespan,
                    To_DateOnly = DateTo,
                    Exceptions = ExceptionSaveModel
                }
            };

            // A fresh command instance is resolved each time. Its Request must be set before
            // Execute, and Response is read after it.
            var command = ServiceLocator.Current.Resolve<EntityAssignmentSaveCommand>();
            command.Request = request;
            await command.Execute();
            var result = command.Response;

            // A null response is treated as a connection failure; the user sees the generic
            // connection error and can retry.
            if (result == null)
            {
                await _alertService.DisplayAlert(
                    Resources.Strings.Dialog_ErrorTitle,
                    Resources.Strings.Dialog_ErrorMessage_Connection,
                    Resources.Strings.Dialog_OkButton);
                IsSaveBusy = false;
                return;
            }

            if (result.ErrorCode != null)
            {
                // Looks up a localised message by error code, for example code 3 looks up
                // "DeskAssignmentSave_Error_3". If GetString finds no such resource, it returns
                // null and the server's ErrorDesc is shown instead.
                var errorMessage =
                    Resources.Strings.ResourceManager.GetString($"DeskAssignmentSave_Error_{result.ErrorCode.Value}")
                    ?? result.ErrorDesc;
                await _alertService.DisplayAlert(
                    Resources.Strings.Dialog_ErrorTitle,
                    errorMessage,
                    Resources.Strings.Dialog_OkButton);
                IsSaveBusy = false;
                return;
            }

            // The sync is awaited before the view closes.
            await _syncManager.StartAndNotify();
            await Navigator.Close();
        }

        /// <summary>
        /// Validates the inputed data
        /// </summary>
        /// <returns><c>true</c>, if validation passes, <c>false</c> if it fails</returns>
        async Task<bool> Validate()
        {
            // A null DateTo skips this check, because an ongoing assignment has no end to compare
            // against.
            if (DateTo.HasValue && DateTo < DateFrom)
            {
                await _alertService.DisplayAlert(
                    Resources.Strings.Dialog_ErrorTitle,
                    Resources.Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime,
                    Resources.Strings.Dialog_OkButton);
                return false;
            }

            // Each row is checked in order, and the first failing rule shows its alert and ends
            // validation. The rules are: both dates set, end not before start, start not before
            // the assignment start, and end not after the assignment end when one exists. Example:
            // an assignment starting 1 April at 00:00 (from Init) with an exception starting 1
            // April at 12:00 passes the start rule.
            if (AssignmentExceptions != null)
            {
                foreach (var exception in AssignmentExceptions)
                {
                    if (!exception.DateFrom.HasValue || !exception.DateTo.HasValue)
                    {
                        await _alertService.DisplayAlert(
                            Resources.Strings.Dialog_ErrorTitle,
                            Resources.Strings.EntityAssignmentSaveValidate_Error1,
                            Resources.Strings.Dialog_OkButton);
                        return false;
                    }
                    else if (exception.DateTo < exception.DateFrom)
                    {
                        await _alertService.DisplayAlert(
                             Resources.Strings.Dialog_ErrorTitle,
                             Resources.Strings.EntityAssignmentSaveValidate_Error2,
                             Resources.Strings.Dialog_OkButton);
                        return false;
                    }
                    else if (exception.DateFrom < DateFrom)
                    {
                        await _alertService.DisplayAlert(
                            Resources.Strings.Dialog_ErrorTitle,
                            Resources.Strings.EntityAssignmentSaveValidate_Error3,
                            Resources.Strings.Dialog_OkButton);
                        return false;
                    }
                    else if (DateTo.HasValue && exception.DateTo > DateTo)
                    {
                        await _alertService.DisplayAlert(
                            Resources.Strings.Dialog_ErrorTitle,
                            Resources.Strings.EntityAssignmentSaveValidate_Error4,
                            Resources.Strings.Dialog_OkButton);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Carries everything Init needs. Assignment is null for a new assignment, and then
        /// LastAssigmentEndDate, EntityId and EntityType supply the defaults.
        /// </summary>
        public class InitObj
        {
            public EntityAssignmentQuery.EntityAssignmentModel Assignment { get; set; }
            public EntityAssignmentQuery.EntityAssignmentExceptionModel[] Exceptions { get; set; }
            public DateTime? LastAssigmentEndDate { get; set; }
            public int EntityId { get; set; }
            public string EntityName { get; set; }
            public EntityType EntityType { get; set; }
        }
    }
}
