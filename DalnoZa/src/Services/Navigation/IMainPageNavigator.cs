/*
 * FloorAutoResetService calls Show on the main thread once an auto sign-out completes.
 */
namespace DalnoZa.Services.Navigation
{
    public interface IMainPageNavigator
    {
        void Show();
    }
}
