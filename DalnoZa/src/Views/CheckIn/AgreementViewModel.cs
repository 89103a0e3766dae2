/*
 * Holds the agreement shown in the check-in flow and passes the user's accept or reject choice to
 * the controller by the agreement's id. Init must be called first, since it stores the agreement
 * and copies its title and URL into bindable properties, and OnAccept and OnReject both read that
 * stored agreement.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using DalnoZa.Data.Sql;

namespace DalnoZa.Views.CheckIn
{
	public class AgreementViewModel : CheckInTemplatedViewModel
	{
		public new const string Id = "agreement";

		public class InitObj
		{
			public CheckInAgreement Agreement { get; set; }
			public bool ShowBackButton { get; set; }
		}

		public string Title
		{
			get => _Title;
			private set => SetProperty(ref _Title, value, nameof(Title));
		}
		string _Title;

		public string DocumentUrl
		{
			get => _DocumentUrl;
			private set => SetProperty(ref _DocumentUrl, value, nameof(DocumentUrl));
		}
		string _DocumentUrl;

		bool _showBackButton
		{
			get => __showBackButton;
			set => SetProperty(ref __showBackButton, value, nameof(_showBackButton));
		}
		bool __showBackButton;

		CheckInAgreement _agreement;

		public void Init(InitObj initObj)
		{
			_agreement = initObj.Agreement;

			Title = _agreement.Title;
			DocumentUrl = _agreement.URL;
		}

		public Task OnAccept()
		{
			return Controller.Agreement_Accept(_agreement.AgreementId);
		}

		public Task OnReject()
		{
			return Controller.Agreement_No(_agreement.AgreementId);
		}
	}
}
