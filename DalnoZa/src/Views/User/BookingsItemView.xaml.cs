/*
 * Code-behind for a swipeable list row that marks its cancel busy indicator as appeared or not,
 * and closes any open swipe when the row disappears.
 */
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingsItemView : SwipeViewCellScrollView
    {
        public BookingsItemView()
        {
            InitializeComponent();
        }

        public void Appeared()
        {
            IsCancelBusyIndicator.IsAppeared = true;
        }
        public void Disappeared()
        {
            // A swiped row is scrolled back to zero without animation, and the returned task is
            // not awaited.
            if (ScrollX > 0)
                ScrollToAsync(0, 0, false);

            IsCancelBusyIndicator.IsAppeared = false;
        }
    }
}
