/*
 * Hosts the visitor search page and passes each tapped list item's event args to the view model's
 * result command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitorSearchView : CheckInTemplatedView
    {
        public VisitorSearchView()
        {
            InitializeComponent();
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((VisitorSearchViewModel)BindingContext).SearchResultTappedCommand.Execute(e);
        }
    }
}
