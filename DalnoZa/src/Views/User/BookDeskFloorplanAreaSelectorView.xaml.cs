/*
 * Code-behind for a compiled-XAML view derived from BaseView; it only loads its markup.
 */
using DalnoZa.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskFloorplanAreaSelectorView : BaseView
    {
        public BookDeskFloorplanAreaSelectorView()
        {
            // Builds the controls declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
