/*
 * Code-behind for a XAML page, compiled at build time, whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Onboarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceCodeView : BaseView
    {
        public DeviceCodeView()
        {
            InitializeComponent();
        }
    }
}
