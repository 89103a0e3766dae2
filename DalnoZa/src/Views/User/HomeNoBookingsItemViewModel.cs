/*
 * An empty item that the template selector recognizes by its type alone.
 */
namespace DalnoZa.Views.User
{
    public class HomeNoBookingsItemViewModel : HomeItemViewModel
    {
    }
}
