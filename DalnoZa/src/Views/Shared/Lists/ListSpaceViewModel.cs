/*
 * Holds a height for a list spacer and raises PropertyChanged only when the height actually
 * changes, so bindings can follow it.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Lists
{
	public class ListSpaceViewModel : INotifyPropertyChanged
	{
		private int _height;
		public int Height
		{
			get => this._height;
			set
			{
				// Skipping equal values avoids redundant change notifications.
				if (this._height == value)
				{
					return;
				}

				this._height = value;
				this.OnPropertyChanged();
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
