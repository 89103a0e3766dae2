/*
 * Holds an image path plus a requested width and height for a chip. Setters raise change
 * notifications through the base class only when the value really changes, so bound views refresh
 * only then.
 */
using DalnoZa.Views.Shared.Chips;
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Chips
{
	public class FilterChipImageModel : FilterChipModel
	{

		private string _imageSource;
		public string ImageSource
		{
			get { return _imageSource; }
			set
			{
				// Null-safe ordinal compare; two nulls count as equal.
				if (string.Equals(_imageSource, value))
					return;

				_imageSource = value;
				OnPropertyChanged();
			}
		}

		private int _heightRequest = 12;
		public int HeightRequest
		{
			get { return _heightRequest; }
			set
			{
				if (_heightRequest == value)
					return;

				_heightRequest = value;
				OnPropertyChanged();
			}
		}

		private int _widthRequest = 12;
		public int WidthRequest
		{
			get { return _widthRequest; }
			set
			{
				if (_widthRequest == value)
					return;

				_widthRequest = value;
				OnPropertyChanged();
			}
		}
	}
}
