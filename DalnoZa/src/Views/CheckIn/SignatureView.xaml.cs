/*
 * Code-behind of the signature page. Clear sends the auto-reset pulse and wipes the pad. Ok hands
 * the pad's JPEG to the view model, or an empty string when nothing was drawn.
 */
using System;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SignatureView : CheckInTemplatedView
	{
		public SignatureView()
		{
			InitializeComponent();
		}

		private void OnClear(object sender, EventArgs e)
		{
			SendAutoResetPulse();
			Pad.Clear();
		}

		private async void OnOk(object sender, EventArgs e)
		{
			await ((SignatureViewModel)BindingContext).OnOk(Pad.ToBase64Jpeg());
		}
	}
}
