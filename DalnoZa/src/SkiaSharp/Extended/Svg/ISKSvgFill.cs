/*
 * Declares a fill contract that configures an SKPaint from a given bounding rectangle.
 */
using SkiaSharp;

namespace SkiaSharp.Extended.Svg
{
	internal interface ISKSvgFill
	{
		void ApplyFill (SKPaint fill, SKRect bounds);
	}
}
