using System.ComponentModel;

namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// One card of the visitor approval list (the visitor, a question's answers, the buttons).
	/// </summary>
	public abstract class VisitorApprovalItemViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
