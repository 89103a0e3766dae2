/*
 * Holds a title chip's text; the setter skips equal values, so bindings hear only real changes.
 */
using DalnoZa.Views.Shared.Chips;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Chips
{
	public class FilterChipTitleModel : FilterChipModel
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
