/*
 * Snackbar contract with asynchronous show and hide, each animated unless false is passed.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Snackbars
{
    public interface ISnackbar
    {
        Task Show(bool animate = true);

        Task Hide(bool animate = true);
    }
}
