/*
 * Draws a filled shape whose top edge is a smooth curve that dips from both top corners toward the
 * bottom centre, with an optional accent band along that curve. The curve is a cubic Bezier spline
 * through three knots; its control points come from a tridiagonal solve. A change to any bindable
 * property, or a new size, invalidates the surface and triggers a repaint. Example: with a surface
 * 100 px high, AccentHeight 4 and density 2, the accent curve dips to y 92, and the main curve
 * starts at y 8 and dips to y 100.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class CurvedBoxView : SKCanvasView
    {
        private readonly float _density;

        public CurvedBoxView()
        {
            // The density is read once here and converts AccentHeight from device-independent
            // units to the pixel units of the paint surface.
            _density = (float) DeviceDisplay.MainDisplayInfo.Density;
        }

        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color),
            typeof(CurvedBoxView), Color.White, BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) => { ((CurvedBoxView)bindable).InvalidateSurface(); });

        public Color Color
        {
            get => (Color) GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }


        public static readonly BindableProperty AccentColorProperty = BindableProperty.Create(
            nameof(AccentColor), typeof(Color), declaringType: typeof(CurvedBoxView),
            defaultValue: Color.Transparent, defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) => { ((CurvedBoxView)bindable).InvalidateSurface(); });

        public Color AccentColor
        {
            get => (Color) GetValue(AccentColorProperty);
            set => SetValue(AccentColorProperty, value);
        }

        public static readonly BindableProperty AccentHeightProperty = BindableProperty.Create(
            nameof(AccentHeight), typeof(int), declaringType: typeof(CurvedBoxView),
            defaultValue: 0, defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) => { ((CurvedBoxView)bindable).InvalidateSurface(); });

        public int AccentHeight
        {
            get => (int) GetValue(AccentHeightProperty);
            set => SetValue(AccentHeightProperty, value);
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            var w = e.Info.Width;
            var h = e.Info.Height;
            var scaledAccentHeight = (int)(AccentHeight * _density);

            var canvas = e.Surface.Canvas;

            canvas.Clear();

            // A zero-sized surface is only cleared; nothing is drawn on it.
            if (w == 0 || h == 0)
                return;

            using (var paint = new SKPaint
            {
                Style = SKPaintStyle.StrokeAndFill,
                IsAntialias = true
            })
            {
                // The accent layer is drawn first and the main layer is drawn over it one accent
                // height lower, so only a band of the accent colour stays visible above the main
                // curve.
                paint.Color = AccentColor.ToSKColor();
                DrawCurve(canvas, 0, 0, h-scaledAccentHeight, w, h, paint);
                paint.Color = Color.ToSKColor();
                DrawCurve(canvas, 0, scaledAccentHeight, h, w, h, paint);
            }
        }

        void DrawCurve(SKCanvas canvas, int left, int top, int midTop, int right, int bottom, SKPaint paint)
        {
            var start = new SKPoint(left, top);
            // The x coordinate uses integer division, so a width of 101 places the middle knot at
            // 50.
            var mid = new SKPoint(left + (right - left) / 2, midTop);
            var end = new SKPoint(right, top);

            // left and right curve control points
            GetCurveControlPoints(new[] { start, mid, end },
                out var leftControl, out var rightControl);

            using (var path = new SKPath())
            {
                path.MoveTo(start);
                path.CubicTo(leftControl[0], rightControl[0], mid);
                path.CubicTo(leftControl[1], rightControl[1], end);

                path.LineTo(right, bottom);
                path.LineTo(left, bottom);
                path.LineTo(left, top);
                path.Close();
                canvas.DrawPath(path, paint);
            }
        }

        /// <summary>
        /// Computes control points for a smooth cubic Bezier spline through the knots, with first
        /// and second derivatives continuous at inner knots and a second derivative of zero at both
        /// ends. Example: knots (0,0), (50,m), (100,0) give first control points (16.67, 0.5m) and
        /// (66.67, m) and second control points (33.33, m) and (83.33, 0.5m), so both segments meet
        /// level at the middle knot.
        /// </summary>
        public static void GetCurveControlPoints(SKPoint[] knots,
            out SKPoint[] firstControlPoints, out SKPoint[] secondControlPoints)
        {
            if (knots == null)
                throw new ArgumentNullException(nameof(knots));

            // n counts segments, not knots, so each output array holds one point per segment.
            var n = knots.Length - 1;
            if (n < 1)
                throw new ArgumentException(
                    "At least two knot points required", nameof(knots));

            // With two knots the controls sit at one third and two thirds of the line: knots (0,0)
            // and (30,0) give (10,0) and (20,0).
            if (n == 1) // Special case: Bezier curve should be a straight line.
            {
                firstControlPoints = new SKPoint[1];
                // 3P1 = 2P0 + P3
                firstControlPoints[0].X = (2 * knots[0].X + knots[1].X) / 3;
                firstControlPoints[0].Y = (2 * knots[0].Y + knots[1].Y) / 3;

                secondControlPoints = new SKPoint[1];
                // P2 = 2P1 – P0
                secondControlPoints[0].X = 2 * firstControlPoints[0].X - knots[0].X;
                secondControlPoints[0].Y = 2 * firstControlPoints[0].Y - knots[0].Y;
                return;
            }

            // Calculate first Bezier control points
            // Right hand side vector
            var rhs = new float[n];

            // Set right hand side X values
            for (var i = 1; i < n - 1; i++)
                rhs[i] = 4 * knots[i].X + 2 * knots[i + 1].X;
            rhs[0] = knots[0].X + 2 * knots[1].X;
            rhs[n - 1] = (8 * knots[n - 1].X + knots[n].X) / 2.0f;
            
            // Get first control points X-values
            var x = GetFirstControlPoints(rhs);

            // Set right hand side Y values
            for (var i = 1; i < n - 1; ++i)
                rhs[i] = 4 * knots[i].Y + 2 * knots[i + 1].Y;

            rhs[0] = knots[0].Y + 2 * knots[1].Y;
            rhs[n - 1] = (8 * knots[n - 1].Y + knots[n].Y) / 2.0f;
            
            // Get first control points Y-values
            var y = GetFirstControlPoints(rhs);

            // Fill output arrays.
            firstControlPoints = new SKPoint[n];
            secondControlPoints = new SKPoint[n];

            // Each inner second control point mirrors the next segment's first control point
            // through the shared knot, which keeps the tangent continuous. The last one is derived
            // from the zero-curvature condition at the end knot.
            for (var i = 0; i < n; ++i)
            {
                // First control point
                firstControlPoints[i] = new SKPoint(x[i], y[i]);

                // Second control point
                if (i < n - 1)
                    secondControlPoints[i] = new SKPoint(2 * knots[i + 1].X - x[i + 1],
                        2 * knots[i + 1].Y - y[i + 1]);
                else
                    secondControlPoints[i] = new SKPoint(
                        (knots[n].X + x[n - 1]) / 2,
                        (knots[n].Y + y[n - 1]) / 2);
            }
        }

        /// <summary>
        /// Solves the tridiagonal system with off-diagonals 1 and diagonals 2 in the first row, 4
        /// in the inner rows and 3.5 in the last row, using forward elimination and back
        /// substitution. tmp[i] keeps the reciprocal of the previous pivot for the back pass. For a
        /// length of 2, the pivots are 2 and 3.5 - 0.5 = 3.
        /// </summary>
        private static float[] GetFirstControlPoints(float[] rhs)
        {
            var n = rhs.Length;
            var x = new float[n]; // Solution vector.
            var tmp = new float[n]; // Temp workspace.

            var b = 2.0f;
            x[0] = rhs[0] / b;
            for (var i = 1; i < n; i++) // Decomposition and forward substitution.
            {
                tmp[i] = 1 / b;
                b = (i < n - 1 ? 4.0f : 3.5f) - tmp[i];
                x[i] = (rhs[i] - x[i - 1]) / b;
            }

            for (var i = 1; i < n; i++)
                x[n - i - 1] -= tmp[n - i] * x[n - i]; // Backsubstitution.

            return x;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The shape is drawn in pixels from the surface size, so every resize must trigger a
            // repaint.
            InvalidateSurface();
        }
    }
}
