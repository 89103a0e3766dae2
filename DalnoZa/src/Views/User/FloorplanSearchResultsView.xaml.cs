/*
 * Code-behind for the search results view, with compiled XAML and only the generated component
 * setup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorplanSearchResultsView : BaseView
    {
        public FloorplanSearchResultsView()
        {
            InitializeComponent();
        }
    }
}
