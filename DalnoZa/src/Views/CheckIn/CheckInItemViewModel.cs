namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// A person found by a search, as the pickers show it; Data holds the search's own model.
	/// </summary>
	public class CheckInItemViewModel
	{
		public string DisplayName { get; set; }
		public string DisplayCompany { get; set; }
		public object Data { get; set; }
	}
}
