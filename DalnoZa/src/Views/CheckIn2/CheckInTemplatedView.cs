/*
 * A page that hides its navigation bar and uses a control template that all instances share. Once
 * the page is attached to a parent, a snackbar controller is built around its first child if that
 * child is a Grid. Appearing and disappearing events are then passed on to that controller.
 */
using DalnoZa.Views.Shared.Snackbars;
using Grid = Xamarin.Forms.Grid;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace DalnoZa.Views.CheckIn2
{
	public class CheckInTemplatedView : BaseView
	{
		/// <summary>
		/// Static, so a single template object serves every page of this type.
		/// </summary>
		private static readonly CheckInTemplate TheControlTemplate = new CheckInTemplate();

		private SnackbarController _snackBarController;

		public CheckInTemplatedView()
		{
			NavigationPage.SetHasNavigationBar(this, false);

			base.ControlTemplate = TheControlTemplate;
		}

		protected override void OnParentSet()
		{
			base.OnParentSet();

			// Parent is null when the page is being detached, and there is nothing to wrap then.
			if (Parent == null)
				return;

			if (InternalChildren is { Count: > 0 })
			{
				// Any other first child leaves the controller null, and the null-conditional calls
				// below then do nothing.
				_snackBarController = InternalChildren[0] is Grid grid
					? new SnackbarController(grid, null, 3, null, null)
					: null;
			}
		}
		protected void SendAutoResetPulse()
		{
			MessageService.Send("AutoResetPulse");
		}

		protected override void OnViewAppearing()
		{
			base.OnViewAppearing();
			_snackBarController?.OnViewAppearing();
		}

		protected override void OnViewDisappearing()
		{
			base.OnViewDisappearing();
			_snackBarController?.OnViewDisappearing();
		}
	}
}
