/*
 * One run of SVG text with its own fill paint and optional x, y and baseline shift. Its width is
 * measured with its own paint, so spans with different fonts or sizes measure differently.
 */
using SkiaSharp;

namespace SkiaSharp.Extended.Svg
{
	internal class SKTextSpan
	{
		public SKTextSpan(
			string text,
			SKPaint fill,
			float? x = null,
			float? y = null,
			float? baselineShift = null)
		{
			Text = text;
			Fill = fill;
			X = x;
			Y = y;
			BaselineShift = baselineShift;
		}

		public string Text { get; }

		public SKPaint Fill { get; }

		public float? X { get; }

		public float? Y { get; }

		public float? BaselineShift { get; }

		public float MeasureTextWidth() => Fill.MeasureText(Text);
	}
}
