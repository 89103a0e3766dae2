/*
 * Partial view class that only loads its XAML-defined layout when constructed.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public partial class SelfServiceBookingCreateView : CheckInTemplatedView
    {
        public SelfServiceBookingCreateView ()
        {
            // Must run before any element named in the XAML is used.
            InitializeComponent ();
        }
    }
}
