/*
 * Shows a view model's page as a popup over a parent navigator, and closes it.
 */
using System;
using System.Threading.Tasks;

namespace DalnoZa.Services.Navigation
{
    public interface IPopupService
    {
        Task Show(INavigator parentNavigator, Type viewModelType, Object parameter = null);

        Task Close();

        bool IsPopupShowing();

        bool AllowBackButton();
    }
}
