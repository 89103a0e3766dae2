/*
 * Builds the check-in start screen from compiled XAML, focuses the check-in button, switches five
 * named elements between Landscape and Portrait states on each resize, and collapses the settings
 * panel when the view disappears.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using DalnoZa.Views;

namespace DalnoZa.Views.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StartView : BaseView
	{
		public StartView()
		{
			InitializeComponent();

			CheckInButton.Focus();
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// A square size such as 800x800 counts as Portrait.
			var state = width > height ? "Landscape" : "Portrait";

			VisualStateManager.GoToState(BackgroundImage, state);
			VisualStateManager.GoToState(CurrentTime, state);
			VisualStateManager.GoToState(MainCurve, state);
			VisualStateManager.GoToState(CheckInButton, state);
			VisualStateManager.GoToState(CheckOutButton, state);
		}

		protected override void OnViewDisappearing()
		{
			base.OnViewDisappearing();
			CollapseSettingsPanel();
		}

		void CollapseSettingsPanel()
		{
			// Does nothing if SettingsPanel is null.
			SettingsPanel?.OnViewDisappearing();
		}
	}
}
