using DalnoZa.ViewModels.User;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlFilePath("Views/User/AssignedEntityView.xaml")]
    public partial class AssignedEntityView : BaseView
    {
        public AssignedEntityView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Turn the indicator's animation on only after the screen is shown, so it runs just
            // while visible.
            IsSaveBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Turn it off when the screen leaves view so it stops animating.
            IsSaveBusyIndicator.IsAppeared = false;
        }
    }
}
