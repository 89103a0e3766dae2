/*
 * Pairs a display string with an arbitrary data object for binding, raising PropertyChanged only
 * on real changes.
 */
using System;
using System.ComponentModel;
using ZXing;

namespace DalnoZa.Views.CheckIn2
{
	public class CheckInItemViewModel : INotifyPropertyChanged
	{
		string _display;
		public string Display
		{
			get => _display;
			set
			{
				if (string.Equals(_display, value, StringComparison.Ordinal))
					return;

				_display = value;

				OnPropertyChanged(nameof(Display));
			}
		}

		object _data;
		public object Data
		{
			get => _data;
			set
			{
				// object.Equals, so an equal but distinct Data instance is not stored and raises
				// no notification.
				if (Equals(_data, value))
					return;

				_data = value;

				OnPropertyChanged(nameof(Data));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
