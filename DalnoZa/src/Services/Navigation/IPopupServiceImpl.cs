using System.Threading.Tasks;
using DalnoZa.Views;

namespace DalnoZa.Services.Navigation
{
    /// <summary>
    /// The platform part of IPopupService: puts a popup view over the current window and takes it
    /// off again.
    /// </summary>
    public interface IPopupServiceImpl
    {
        Task AddAsync(PopupView popup);

        Task RemoveAsync(PopupView popup);
    }
}
