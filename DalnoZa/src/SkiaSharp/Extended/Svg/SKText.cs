/*
 * Groups text spans that share one start location and alignment, keeping them in the order they
 * are appended; enumerating yields that order. The width of the whole text is the sum of each
 * span's own measured width.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;

namespace SkiaSharp.Extended.Svg
{
	internal class SKText : IEnumerable<SKTextSpan>
	{
		private readonly List<SKTextSpan> spans = new List<SKTextSpan>();

		public SKText(
			SKPoint location,
			SKTextAlign textAlign)
		{
			Location = location;
			TextAlign = textAlign;
		}

		public void Append(SKTextSpan span)
		{
			spans.Add(span);
		}

		public SKPoint Location { get; }

		public SKTextAlign TextAlign { get; }

		/// <summary>
		/// An empty text measures 0.
		/// </summary>
		public float MeasureTextWidth()
		{
			return spans.Sum(x => x.MeasureTextWidth());
		}

		public IEnumerator<SKTextSpan> GetEnumerator()
		{
			return spans.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
