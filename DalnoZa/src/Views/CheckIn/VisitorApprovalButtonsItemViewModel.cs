using System.Windows.Input;

namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// The last card of the approval list: approve or reject the visitor.
	/// </summary>
	public class VisitorApprovalButtonsItemViewModel : VisitorApprovalItemViewModel
	{
		public ICommand AcceptCommand { get; set; }
		public ICommand RejectCommand { get; set; }
	}
}
