namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// One choice of a list popup (visitor type, location, nationality, citizenship).
	/// </summary>
	public class CheckInDialogItemViewModel
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public bool IsSelected { get; set; }
	}
}
