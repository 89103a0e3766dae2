using System;
using System.Threading.Tasks;

namespace DalnoZa.Services.Navigation
{
    /// <summary>
    /// Shows pages by view model type inside one navigation container.
    /// </summary>
    public interface INavigator
    {
        Task Show(Type viewModelType, object parameter = null);

        Task Close();

        Task CloseToRoot();
    }
}
