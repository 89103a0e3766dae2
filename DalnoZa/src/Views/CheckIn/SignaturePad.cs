using System;
using System.Collections.Generic;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// A surface the visitor signs on with a finger: each touch from press to release is one
	/// stroke, drawn black on white.
	/// </summary>
	public class SignaturePad : SKCanvasView
	{
		private readonly List<SKPath> _strokes = new List<SKPath>();
		private readonly SKPaint _ink = new SKPaint { Color = SKColors.Black, StrokeWidth = 4, Style = SKPaintStyle.Stroke, IsAntialias = true };

		public SignaturePad()
		{
			EnableTouchEvents = true;
		}

		public void Clear()
		{
			_strokes.Clear();
			InvalidateSurface();
		}

		/// <summary>
		/// The strokes drawn at the pad's size as a JPEG; empty when nothing was drawn.
		/// </summary>
		public string ToBase64Jpeg()
		{
			if (_strokes.Count == 0)
				return string.Empty;

			var info = new SKImageInfo(Math.Max(1, (int)Width), Math.Max(1, (int)Height));
			using (var surface = SKSurface.Create(info))
			{
				Draw(surface.Canvas);
				using (var image = surface.Snapshot())
				using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 90))
					return Convert.ToBase64String(data.ToArray());
			}
		}

		protected override void OnTouch(SKTouchEventArgs e)
		{
			if (e.ActionType == SKTouchAction.Pressed)
			{
				var stroke = new SKPath();
				stroke.MoveTo(e.Location);
				_strokes.Add(stroke);
			}
			else if (e.ActionType == SKTouchAction.Moved && _strokes.Count > 0)
			{
				_strokes[_strokes.Count - 1].LineTo(e.Location);
			}

			e.Handled = true;
			InvalidateSurface();
		}

		protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
		{
			base.OnPaintSurface(e);
			Draw(e.Surface.Canvas);
		}

		private void Draw(SKCanvas canvas)
		{
			canvas.Clear(SKColors.White);
			foreach (var stroke in _strokes)
				canvas.DrawPath(stroke, _ink);
		}
	}
}
