/*
 * Code-behind for a XAML page built on BaseView, with its markup compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootedView : BaseView
    {
        public RootedView ()
        {
            // Builds the elements declared in the page's XAML, which exist only after this call.
            InitializeComponent ();
        }
    }
}
