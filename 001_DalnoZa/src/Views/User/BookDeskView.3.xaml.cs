using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Models.Events;
using DalnoZa.ViewModels.User;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskView : BaseView
    {
    }
}
