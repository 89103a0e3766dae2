/*
 * Watches web view navigation on the agreement page. When the page tries to load the accept or
 * reject link, the navigation is cancelled and the matching view-model action runs instead, while
 * any other URL loads normally. The view model's IsBusy flag drops further navigating events until
 * the action has finished.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
	public partial class AgreementView : CheckInTemplatedView
	{
		const string AcceptUrl = "https://applink.example/accept";
		const string RejectUrl = "https://applink.example/reject";

		public AgreementView()
		{
			InitializeComponent();
		}

		async void WebViewNavigating(object sender, WebNavigatingEventArgs e)
		{
			var agreementViewModel = BindingContext as AgreementViewModel;
			if (agreementViewModel == null) return;

			// Prevent further events until we complete this one
			if (agreementViewModel.IsBusy) return;

			if (IsAcceptUrl(e.Url) || IsRejectUrl(e.Url))
			{
				agreementViewModel.IsBusy = true;

				try
				{
					SendAutoResetPulse();

					// Cancel is set before the first await, because the async void handler hands
					// control back to the web view at that point.
					e.Cancel = true;

					if (IsAcceptUrl(e.Url))
					{
						await agreementViewModel.OnAccept();
					}
					else
					{
						await agreementViewModel.OnReject();
					}
				}
				finally
				{
					agreementViewModel.IsBusy = false;
				}
			}
		}

		bool IsAcceptUrl(string url)
		{
			if (String.IsNullOrEmpty(url)) return false;

			// A prefix match means a link with a query string or extra path after it still counts.
			return url.StartsWith(AcceptUrl, StringComparison.InvariantCultureIgnoreCase);
		}

		bool IsRejectUrl(string url)
		{
			if (String.IsNullOrEmpty(url)) return false;

			return url.StartsWith(RejectUrl, StringComparison.InvariantCultureIgnoreCase);
		}
	}
}
