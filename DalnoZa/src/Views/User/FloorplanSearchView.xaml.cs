/*
 * Code-behind for a compiled XAML view whose search busy indicator is flagged as appeared while
 * the view is shown and cleared when it is hidden.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Controls;
using DalnoZa.Resources;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorplanSearchView : BaseView
    {
        public FloorplanSearchView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Set after the base call, so BaseView's appearing work runs first.
            IsSearchBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Cleared on every disappearance, so the flag matches the view's visibility.
            IsSearchBusyIndicator.IsAppeared = false;
        }
    }
}
