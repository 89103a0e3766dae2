/*
 * A drawable that paints two horizontal lines in one colour and stroke width, one along the top of
 * its bounds and one along the bottom.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace DalnoZa.Android.Controls
{
    public class TopBottomBorderDrawable : Drawable
    {
        private readonly Paint _paint;

        public TopBottomBorderDrawable(Color color, int strokeWidth)
        {
            this._paint = new Paint
            {
                Color = color,
                StrokeWidth = strokeWidth
            };
        }

        public override int Opacity => this._paint.Alpha;

        public override void Draw(Canvas canvas)
        {
            // Each line is inset by half the stroke so the whole stroke stays inside the bounds.
            // With top 0, bottom 40 and width 4, the lines are drawn at y 2 and y 38.
            var topY = this.Bounds.Top + this._paint.StrokeWidth / 2.0f;
            canvas.DrawLine(this.Bounds.Left, topY, this.Bounds.Right, topY, this._paint);

            var bottomY = this.Bounds.Bottom - this._paint.StrokeWidth / 2.0f;
            canvas.DrawLine(this.Bounds.Left, bottomY, this.Bounds.Right, bottomY, this._paint);
        }

        public override void SetAlpha(int alpha)
        {
            this._paint.Alpha = alpha;
            // Requests a redraw so the new alpha shows; SetColorFilter does the same for a new
            // filter.
            this.InvalidateSelf();
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
            this._paint.SetColorFilter(colorFilter);
            this.InvalidateSelf();
        }
    }
}
