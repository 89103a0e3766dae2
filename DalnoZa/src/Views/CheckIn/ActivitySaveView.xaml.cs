/*
 * Code-behind for a check-in view that turns its busy indicator's IsAppeared flag on when the view
 * appears and off when it disappears.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public partial class ActivitySaveView : CheckInTemplatedView
    {
        public ActivitySaveView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsBusyIndicator.IsAppeared = false;
        }
    }
}
