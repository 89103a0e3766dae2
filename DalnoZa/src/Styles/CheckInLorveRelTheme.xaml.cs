/*
 * Code-behind for a resource dictionary whose entries are built from its compiled XAML markup at
 * construction.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInLorveRelTheme : ResourceDictionary
	{
		public CheckInLorveRelTheme ()
		{
			InitializeComponent ();
		}
	}
}
