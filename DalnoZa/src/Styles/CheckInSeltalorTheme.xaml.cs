/*
 * Theme resource dictionary whose compiled XAML supplies its resources when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckInSeltalorTheme : ResourceDictionary
	{
		public CheckInSeltalorTheme ()
		{
			// Without this call the XAML-declared resources are never added.
			InitializeComponent ();
		}
	}
}
