/*
 * Holds a chip's text and notifies bindings only when the value actually changes, compared
 * ordinally.
 */
using DalnoZa.Views.Shared.Chips;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Chips
{
	public class FilterChipStringModel : FilterChipModel
	{
		private string _text;
		public string Text
		{
			get { return _text; }
			set
			{
				if (string.Equals(_text, value))
					return;

				_text = value;
				OnPropertyChanged();
			}
		}
	}
}
