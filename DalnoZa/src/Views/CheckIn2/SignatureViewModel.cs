using System.Threading.Tasks;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// The signature step; the view hands the drawn signature over as Base64 text.
	/// </summary>
	public class SignatureViewModel : CheckInTemplatedViewModel
	{
		public const string Id = "signature";

		public string PromptText { get; private set; }

		public override void InitFromController(ICheckInControllerOld controller)
		{
			base.InitFromController(controller);
			PromptText = Controller.IsCheckIn ? Config?.CheckInSignatureText : Config?.CheckOutSignatureText;
		}

		public Task OnBack() => Controller.Signature_Back();

		public Task OnOk(string signatureBase64) => Controller.Signature_Ok(signatureBase64);
	}
}
