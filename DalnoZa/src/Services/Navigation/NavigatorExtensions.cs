/*
 * Lets callers write navigator.Show<SomeViewModel>(parameter) instead of passing a Type; the type
 * argument must be a class.
 */
using System.Threading.Tasks;

namespace DalnoZa.Services.Navigation
{
    public static class NavigatorExtensions
    {
        public static Task Show<TViewModel>(this INavigator navigatorService, object parameter = default(object))
        where TViewModel : class
        {
            var viewModelType = typeof(TViewModel);
            return navigatorService.Show(viewModelType, parameter);
        }
    }
}
