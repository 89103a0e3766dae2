using System.Windows.Input;
using DalnoZa.Data.Sql;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// One agreement of the flow: the visitor accepts it or answers No; both go on to the next
	/// step, and a No sends the visit to reception for approval.
	/// </summary>
	public class AgreementViewModel : CheckInTemplatedViewModel
	{
		public const string Id = "agreement";

		public class InitObj
		{
			public CheckInAgreement Agreement { get; set; }
		}

		private CheckInAgreement _agreement;

		public string AgreementTitle { get; private set; }
		public string DocumentUrl { get; private set; }
		public string AgreeText { get; private set; }

		public ICommand AcceptCommand { get; }
		public ICommand NoCommand { get; }
		public ICommand BackCommand { get; }

		public AgreementViewModel()
		{
			AcceptCommand = new Command(() => Controller.Agreement_Accept(_agreement.AgreementId));
			NoCommand = new Command(() => Controller.Agreement_No(_agreement.AgreementId));
			BackCommand = new Command(() => Controller.Agreement_Back());
		}

		public void Init(InitObj initObj)
		{
			_agreement = initObj.Agreement;
			AgreementTitle = _agreement.Title;
			DocumentUrl = _agreement.URL;
			AgreeText = _agreement.AgreeText;
		}
	}
}
