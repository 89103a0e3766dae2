using System;
using System.Threading.Tasks;

namespace DalnoZa.Services
{
    public interface IDatePickerDialogService
    {
        /// <summary>
        /// The chosen date, or null when the dialog is cancelled.
        /// </summary>
        Task<DateTime?> Show(DateTime minimumDate, DateTime defaultDate, DateTime maximumDate, DayOfWeek[] disabledDays = null);
    }
}
