/*
 * Base for chip view-models: subclass setters call OnPropertyChanged, and the calling property's
 * name fills the event argument.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalnoZa.Views.Shared.Chips
{
	public abstract class FilterChipModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Keeps the event's backing field out of serialized state.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected FilterChipModel()
		{
		}

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
