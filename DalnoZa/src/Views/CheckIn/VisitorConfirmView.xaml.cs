/*
 * Code-behind for a compiled XAML check-in view; its constructor only loads the markup.
 */
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VisitorConfirmView : CheckInTemplatedView
	{
		public VisitorConfirmView ()
		{
			// Builds the elements declared in XAML; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
