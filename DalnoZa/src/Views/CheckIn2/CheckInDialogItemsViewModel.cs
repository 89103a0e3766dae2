/*
 * Holds one selectable row of the check-in dialog, with an id, a name and a selection flag. Each
 * setter raises PropertyChanged only when the new value differs from the stored one.
 */
using System;
using System.ComponentModel;

namespace DalnoZa.Views.CheckIn2
{
	public class CheckInDialogItemsViewModel : INotifyPropertyChanged
	{
		int _id;
		public int Id { 
			get => _id;
			set {
				if (_id == value)
					return;

				_id = value;

				OnPropertyChanged (nameof (Id));
			}
		}
		
		string _name;
		public string Name { 
			get => _name;
			set {
				// Ordinal comparison, so names differing only in case or culture still count as a
				// change and notify.
				if (string.Equals(_name, value, StringComparison.Ordinal))
					return;

				_name = value;

				OnPropertyChanged (nameof (Name));
			}
		}

		bool _isSelected;
		public bool IsSelected {
			get => _isSelected;
			set {
				if (_isSelected == value)
					return;

				_isSelected = value;

				OnPropertyChanged (nameof (IsSelected));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged (string propertyName)
		{
			PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
		}
	}
}
