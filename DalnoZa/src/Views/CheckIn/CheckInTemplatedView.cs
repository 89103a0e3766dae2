using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace DalnoZa.Views.CheckIn
{
	public class CheckInTemplatedView : BaseView
	{
		/// <summary>
		/// One template instance is shared by every screen of this type, so it is built only once.
		/// </summary>
		private readonly static CheckInTemplate TheControlTemplate = new CheckInTemplate();

		private Shared.Snackbars.SnackbarController _snackBarController;

		public CheckInTemplatedView()
			:base()
		{
			Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
			On<iOS>().SetPrefersStatusBarHidden(StatusBarHiddenMode.True).SetPreferredStatusBarUpdateAnimation(UIStatusBarAnimation.Fade);

			ControlTemplate = TheControlTemplate;
		}

		protected override void OnParentSet ()
		{
			base.OnParentSet ();

			// OnParentSet also runs when the view is removed; Parent is null then and there is
			// nothing to attach to.
			if (Parent == null)
				return;

			//Since we've inflated our parent (a Grid), let's grab it and setup a SnackbarController.
			//We have to do this here because the view isn't finished inflating at the time the OnAppearing() method is called.

			var views = InternalChildren;

			if (views != null && views.Count > 0)
			{
				var grid = views[0] as Grid;
				// A controller is created only when the first child is a Grid; otherwise it stays
				// null and the appearing and disappearing calls below do nothing.
				_snackBarController = grid != null ? new Shared.Snackbars.SnackbarController(grid, row: 2) : null;
			}
		}
		
		protected void SendAutoResetPulse()
		{
			MessageService.Send("AutoResetPulse");
		}

		#region Overridden Methods

		protected override void OnViewAppearing()
		{
			base.OnViewAppearing();

			_snackBarController?.OnViewAppearing();
		}
		protected override void OnViewDisappearing()
		{
			base.OnViewDisappearing();

			_snackBarController?.OnViewDisappearing();

			// The settings panel is collapsed on every exit, so a returning screen shows it
			// closed.
			CollapseSettingsPanel();
		}

		#endregion

		#region Private Methods

		private void CollapseSettingsPanel()
		{
			((SettingsPanelCollapsed)GetTemplateChild("SettingsPanel"))?.OnViewDisappearing();
		}

		#endregion
	}
}
