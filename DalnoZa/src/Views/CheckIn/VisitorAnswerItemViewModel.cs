namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// The approval card of one question with the visitor's answers to it.
	/// </summary>
	public class VisitorAnswerItemViewModel : VisitorApprovalItemViewModel
	{
		public string Question { get; set; }
		public AnswerItems[] AnswerItems { get; set; }
	}

	/// <summary>
	/// One answer row: the question item it answers, the answer, and whether it is the flagged one.
	/// </summary>
	public class AnswerItems
	{
		public string QuestionItem { get; set; }
		public string Answer { get; set; }
		public bool IsFlagged { get; set; }
	}
}
