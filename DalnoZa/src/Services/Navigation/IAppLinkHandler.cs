/*
 * Handles one link string, navigating through the INavigator it is given.
 */
using System.Threading.Tasks;

namespace DalnoZa.Services.Navigation
{
    public interface IAppLinkHandler
    {
        Task Execute(INavigator navigator, string linkString);
    }
}
