using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using DalnoZa.Views.ActionMenu;
using DalnoZa.Views.SplashScreen;
using DalnoZa.Controls;
using DalnoZa.Views.Setup;

namespace DalnoZa.Views.Floor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskView : BaseView
    {
        public BookDeskView()
        {
            // Builds the XAML layout; named elements like StartTimeSpinner are null until this
            // runs.
            InitializeComponent();
        }
    }
}
