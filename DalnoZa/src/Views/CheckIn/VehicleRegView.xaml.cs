/*
 * Puts focus on VehicleRegEntry 500 ms after the view first appears, and leaves focus alone on
 * later appearances.
 */
using System;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Xamarin.Forms;


namespace DalnoZa.Views.CheckIn
{
	public partial class VehicleRegView : CheckInTemplatedView
	{
		private bool _hasAlreadyAppeared;

		public VehicleRegView()
		{
			InitializeComponent();
		}


		protected override void OnViewAppearing()
		{
			base.OnViewAppearing();
			if (!_hasAlreadyAppeared)
			{
				Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
				{
					VehicleRegEntry.Focus();
					// Returning false stops the timer, so the focus call runs once instead of
					// repeating every 500 ms.
					return false;
				});
			}

			_hasAlreadyAppeared = true;
		}
	}
}
