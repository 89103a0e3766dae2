/*
 * Shows alert dialogs: the overload with accept and cancel returns a bool result, the other only
 * completes.
 */
using System.Threading.Tasks;

namespace DalnoZa.Services
{
    public interface IAlertService
    {
        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);

        Task DisplayAlert(string title, string message, string accept);
    }
}
