/*
 * Grid view whose layout is compiled from XAML at build time and loaded by its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingsGroupView : Grid
    {
        public BookingsGroupView()
        {
            this.InitializeComponent();
        }
    }
}
