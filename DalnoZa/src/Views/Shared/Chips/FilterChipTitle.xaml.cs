/*
 * Code-behind for a Label-based chip title whose look is defined in compiled XAML.
 */
using DalnoZa.Views.Shared.Chips;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Chips
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterChipTitle : Label
	{
		public FilterChipTitle()
		{
			InitializeComponent();
		}
	}
}
