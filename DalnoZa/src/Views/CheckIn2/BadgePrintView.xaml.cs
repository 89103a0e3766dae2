/*
 * Code-behind for a XAML view deriving from CheckInTemplatedView; its constructor only loads the
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    public partial class BadgePrintView : CheckInTemplatedView
    {
        public BadgePrintView()
        {
            InitializeComponent();
        }
    }
}
