/*
 * Builds the XAML-defined check-in view and keeps its busy indicator's IsAppeared flag in step
 * with the view appearing and disappearing.
 */
namespace DalnoZa.Views.CheckIn
{
    using Xamarin.Forms;

    public partial class SelfServiceBookingCreateView : CheckInTemplatedView
    {
        public SelfServiceBookingCreateView()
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
            // Cleared on leaving, so a hidden view's indicator is not left marked as appeared.
            IsBusyIndicator.IsAppeared = false;
        }
    }
}
