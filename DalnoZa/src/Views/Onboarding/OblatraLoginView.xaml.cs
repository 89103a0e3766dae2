/*
 * Code-behind for the password sign-in page; its XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Onboarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OblatraLoginView : BaseView
    {
        public OblatraLoginView()
        {
            InitializeComponent();
        }
    }
}
