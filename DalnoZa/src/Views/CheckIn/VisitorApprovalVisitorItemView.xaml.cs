/*
 * A Grid subclass whose content comes from compiled XAML, with no logic of its own.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Page = Xamarin.Forms.Page;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VisitorApprovalVisitorItemView : Grid
    {
        public VisitorApprovalVisitorItemView()
        {
            // Builds the children defined in XAML; without this call the grid stays empty.
            InitializeComponent();
        }
	}
}
