/*
 * Code-behind view whose constructor only builds the layout declared in its XAML.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public partial class AppLinkErrorView : BaseView
    {
        public AppLinkErrorView()
        {
            InitializeComponent();
        }
    }
}
