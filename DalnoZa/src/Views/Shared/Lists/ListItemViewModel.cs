/*
 * Holds one list row's data: an identifier, a display name and whether the row is selected.
 */
using System.ComponentModel;
using PropertyChanged;

namespace DalnoZa.Views.Shared.Lists
{
	/// <summary>
	/// The PropertyChanged weaver makes each property setter raise the PropertyChanged event
	/// declared below, so bound views update.
	/// </summary>
	[AddINotifyPropertyChangedInterface]
	public class ListItemViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public int Id { get; set; }
		public string Name { get; set; }
		public bool IsSelected { get; set; }
	}
}
