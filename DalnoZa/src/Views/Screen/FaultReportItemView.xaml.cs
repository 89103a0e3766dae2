/*
 * Grid-based view whose layout comes from its XAML, compiled at build time.
 */
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FaultReportItemView : Grid
	{
		public FaultReportItemView ()
		{
			// Builds the children declared in XAML, so named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
