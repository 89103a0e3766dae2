/*
 * Code-behind whose constructor loads this partial class's compiled XAML markup.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckInLordaDexHPTheme
	{
		public CheckInLordaDexHPTheme()
		{
			InitializeComponent();
		}
	}
}
