/*
 * Shared base for home list item view models. It supplies PropertyChanged and the helpers that
 * subclass setters call.
 */
using System;
using System.ComponentModel;

namespace DalnoZa.Views.User
{
	public abstract class HomeItemViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// This keeps the event's subscribers out of any serialization of the item.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// The null-conditional call skips raising when nothing is subscribed.
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
