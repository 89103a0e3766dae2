/*
 * Code-behind for a Grid-based chip whose layout comes from its compiled XAML.
 */
using DalnoZa.Views.Shared.Chips;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Chips
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterChipString : Grid
	{
		public FilterChipString()
		{
			InitializeComponent();
		}
	}
}
