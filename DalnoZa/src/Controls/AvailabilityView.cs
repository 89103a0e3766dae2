/*
 * Draws a horizontal availability strip on a SkiaSharp canvas. A time range is split into
 * clusters: one per hour, an AM and a PM half, or one full-day span. Each cluster is a bar of
 * coloured blocks for booked, free and unknown time, with a label under it and an optional marker
 * at the current time. ClusterGenerator.Generate turns StartTime, EndTime and Bookings into
 * Cluster and Block objects whenever those inputs or the mode flags change, while colour and font
 * properties only update the shared SKPaint objects. Each such change discards the cached
 * SKPicture, and the next OnPaintSurface records a new one with DrawPicture and draws it through
 * _matrix. When clusters would be narrower than MinHourWidth, the recording is made wider than the
 * view, a pan gesture is attached, and panning or ScrollOffset shifts _matrix between
 * _maxScrollOffset and zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using DalnoZa.Extensions;
namespace DalnoZa.Controls
{
    public partial class AvailabilityView : SKCanvasView
    {
        #region Classes
        /// <summary>
        /// One labelled bar on the strip. Hourly clusters use only Hour. AM/PM clusters use Period
        /// with StartTime and EndTime, and the full-day cluster uses PeriodStartHour,
        /// PeriodEndHour, StartTime and EndTime.
        /// </summary>
        public class Cluster
        {
            /// <summary>
            /// Filled by Generate in left-to-right drawing order. When Bookings is null, this holds
            /// a single Unknown block that covers the whole cluster.
            /// </summary>
            public List<Block> Blocks { get; set; }
            public int Hour { get; set; }
            public string Period { get; set; }
            public string PeriodStartHour { get; set; }
            public string PeriodEndHour { get; set; }
            /// <summary>
            /// StartTime and EndTime place the now marker in AM/PM and full-day modes; hourly
            /// clusters leave both at zero.
            /// </summary>
            public TimeSpan StartTime { get; set; }
            public TimeSpan EndTime { get; set; }
        }

        /// <summary>
        /// A run of one status within a cluster.
        /// </summary>
        public class Block
        {
            /// <summary>
            /// Fraction of the cluster width. DrawPicture truncates Percent × width to whole pixels
            /// for every block except the last, which takes whatever width remains, so the bar ends
            /// exactly at the cluster edge.
            /// </summary>
            public double Percent { get; set; }
            public Status Status { get; set; }
        }
        #endregion
        #region BindableProperties
        /// <summary>
        /// Only Top and Bottom are read, scaled by density, to fit the bar and label area
        /// vertically; Left and Right have no effect on drawing.
        /// </summary>
        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(AvailabilityView), default(Thickness), BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((AvailabilityView)bindable).InvalidatePicture());

        /// <summary>
        /// Bookings, StartTime, EndTime and the two mode flags rebuild the clusters before
        /// invalidating, because DrawPicture reads _clusters as they stand. The other properties
        /// only update a paint and invalidate.
        /// </summary>
        public static readonly BindableProperty BookingsProperty =
            BindableProperty.Create(nameof(Bookings), typeof(AvailabilityBookingModel[]), typeof(AvailabilityView), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateClusters();
                    view.InvalidatePicture();
                });

        /// <summary>
        /// In device-independent units. A positive value is the narrowest a cluster may become;
        /// below it the view switches to horizontal scrolling instead of squeezing. Zero turns that
        /// off.
        /// </summary>
        public static readonly BindableProperty MinHourWidthProperty =
            BindableProperty.Create(nameof(MinHourWidth), typeof(int), typeof(AvailabilityView), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((AvailabilityView)bindable).InvalidatePicture());

        /// <summary>
        /// Gap between clusters in device-independent units; DrawPicture may widen it by leftover
        /// pixels.
        /// </summary>
        public static readonly BindableProperty HourSpacingProperty =
            BindableProperty.Create(nameof(HourSpacing), typeof(int), typeof(AvailabilityView), 1, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((AvailabilityView)bindable).InvalidatePicture());

        /// <summary>
        /// Width of the now marker in device-independent units.
        /// </summary>
        public static readonly BindableProperty NowFillWidthProperty =
            BindableProperty.Create(nameof(NowFillWidth), typeof(int), typeof(AvailabilityView), 5, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((AvailabilityView)bindable).InvalidatePicture());

        /// <summary>
        /// Time of day for the marker; null hides it. In hourly mode only its hour and minute
        /// fields are compared.
        /// </summary>
        public static readonly BindableProperty NowProperty =
            BindableProperty.Create(nameof(Now), typeof(TimeSpan?), typeof(AvailabilityView), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((AvailabilityView)bindable).InvalidatePicture());

        /// <summary>
        /// Stored in device-independent units and multiplied by the display density when copied
        /// into the text paint.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("Bookings", typeof(double), typeof(AvailabilityView), 14.0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateFontSize();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(AvailabilityView), Color.Black, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateTextColor();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty NotBookedColorProperty =
            BindableProperty.Create(nameof(NotBookedColor), typeof(Color), typeof(AvailabilityView), Color.Green, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateNotBookedColor();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty BookedColorProperty =
            BindableProperty.Create(nameof(BookedColor), typeof(Color), typeof(AvailabilityView), Color.Red, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateBookedColor();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty UnknownColorProperty =
            BindableProperty.Create(nameof(UnknownColor), typeof(Color), typeof(AvailabilityView), Color.Silver, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateUnknownColor();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty NowFillColorProperty =
            BindableProperty.Create(nameof(NowFillColor), typeof(Color), typeof(AvailabilityView), Color.Yellow, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateNowColor();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty NowStrokeColorProperty =
            BindableProperty.Create(nameof(NowStrokeColor), typeof(Color), typeof(AvailabilityView), Color.Transparent, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateNowColor();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty StartTimeProperty =
            BindableProperty.Create(nameof(StartTime), typeof(TimeSpan), typeof(AvailabilityView), TimeSpan.FromHours(9), BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateClusters();
                    view.InvalidatePicture();
                });

        public static readonly BindableProperty EndTimeProperty =
            BindableProperty.Create(nameof(EndTime), typeof(TimeSpan), typeof(AvailabilityView), TimeSpan.FromHours(18), BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateClusters();
                    view.InvalidatePicture();
                });

        /// <summary>
        /// Horizontal translation in pixels, kept between _maxScrollOffset and zero when applied. A
        /// change only moves the matrix and repaints; the picture is not re-recorded.
        /// </summary>
        public static readonly BindableProperty ScrollOffsetProperty =
            BindableProperty.Create(nameof(ScrollOffset), typeof(float), typeof(AvailabilityView), 0f, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((AvailabilityView)bindable).OnScrollOffsetChanged());

        /// <summary>
        /// Switches to two clusters split at noon. DrawPicture also sets HourSpacing to 2 in this
        /// mode.
        /// </summary>
        public static readonly BindableProperty AmPmOptionProperty =
            BindableProperty.Create(nameof(AmPmOption), typeof(bool), typeof(AvailabilityView), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateClusters();
                    view.InvalidatePicture();
                });

        /// <summary>
        /// Switches to a single cluster from StartTime to EndTime, labelled at both ends.
        /// AmPmOption takes precedence when both are set, in Generate and in DrawPicture alike.
        /// </summary>
        public static readonly BindableProperty FullDayOptionProperty =
            BindableProperty.Create(nameof(AmPmOption), typeof(bool), typeof(AvailabilityView), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var view = (AvailabilityView)bindable;
                    view.UpdateClusters();
                    view.InvalidatePicture();
                });

        /// <summary>
        /// Divisor of the cluster width used to inset the full-day start and end labels; zero puts
        /// them on the bar edges. For example, a 300-pixel cluster with TimeMargin 6 insets each
        /// label by 50 pixels.
        /// </summary>
        public static readonly BindableProperty TimeMarginProperty =
            BindableProperty.Create(nameof(TimeMargin), typeof(int), typeof(AvailabilityView), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((AvailabilityView)bindable).InvalidatePicture());
        #endregion
        #region Fields
        private TimeSpan Midday = new TimeSpan(12, 0, 0);

        /// <summary>
        /// Created once in the constructor and only recoloured afterwards. A recorded picture keeps
        /// the paint state it was drawn with, which is why each colour change also re-records.
        /// </summary>
        private readonly SKPaint _notBookedPaint;
        private readonly SKPaint _bookedPaint;
        private readonly SKPaint _unknownPaint;
        private readonly SKPaint _nowFillPaint;
        private readonly SKPaint _nowStrokePaint;
        private readonly SKPaint _textPaint;
        /// <summary>
        /// Read once at construction. Every size given in device-independent units is multiplied by
        /// it to get canvas pixels.
        /// </summary>
        private readonly double _density;
        /// <summary>
        /// Read once at construction; decides whether hour labels are shown in 12-hour form.
        /// </summary>
        private readonly bool _is24Hour;

        /// <summary>
        /// Translation when the current pan began. Each update applies the gesture's total movement
        /// to it rather than adding up deltas.
        /// </summary>
        private float _startTransX;
        /// <summary>
        /// Only TransX is ever changed. It is applied to the cached picture and reset before the
        /// scroll markers are drawn.
        /// </summary>
        private SKMatrix _matrix;
        /// <summary>
        /// Zero when the recording fits the view; otherwise view width minus recording width, a
        /// negative lower bound for TransX. A 600-pixel view showing a 736-pixel recording gives
        /// -136.
        /// </summary>
        private float _maxScrollOffset;

        /// <summary>
        /// Cached recording; null means DrawPicture runs on the next paint.
        /// </summary>
        private SKPicture _picture;
        /// <summary>
        /// Size of the recording, wider than the view when scrolling is enabled.
        /// </summary>
        private SKSizeI _pictureSize;

        private TimeSpan MidSplit;
        /// <summary>
        /// Output of Generate, read by DrawPicture without a null check.
        /// </summary>
        private Cluster[] _clusters;

        /// <summary>
        /// Created once. SetScrollingEnabled adds it to or removes it from GestureRecognizers,
        /// depending on whether the last recording needed scrolling.
        /// </summary>
        private PanGestureRecognizer _panGesture;
        #endregion
        #region Properties
        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public AvailabilityBookingModel[] Bookings
        {
            get => (AvailabilityBookingModel[])GetValue(BookingsProperty);
            set => SetValue(BookingsProperty, value);
        }

        public int MinHourWidth
        {
            get => (int)GetValue(MinHourWidthProperty);
            set => SetValue(MinHourWidthProperty, value);
        }

        public int HourSpacing
        {
            get => (int)GetValue(HourSpacingProperty);
            set => SetValue(HourSpacingProperty, value);
        }

        public int NowFillWidth
        {
            get => (int)GetValue(NowFillWidthProperty);
            set => SetValue(NowFillWidthProperty, value);
        }

        public TimeSpan? Now
        {
            get => (TimeSpan?)GetValue(NowProperty);
            set => SetValue(NowProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color NotBookedColor
        {
            get => (Color)GetValue(NotBookedColorProperty);
            set => SetValue(NotBookedColorProperty, value);
        }

        public Color BookedColor
        {
            get => (Color)GetValue(BookedColorProperty);
            set => SetValue(BookedColorProperty, value);
        }

        public Color UnknownColor
        {
            get => (Color)GetValue(UnknownColorProperty);
            set => SetValue(UnknownColorProperty, value);
        }

        public Color NowFillColor
        {
            get => (Color)GetValue(NowFillColorProperty);
            set => SetValue(NowFillColorProperty, value);
        }

        public Color NowStrokeColor
        {
            get => (Color)GetValue(NowStrokeColorProperty);
            set => SetValue(NowStrokeColorProperty, value);
        }

        public TimeSpan StartTime
        {
            get => (TimeSpan)GetValue(StartTimeProperty);
            set => SetValue(StartTimeProperty, value);
        }

        public TimeSpan EndTime
        {
            get => (TimeSpan)GetValue(EndTimeProperty);
            set => SetValue(EndTimeProperty, value);
        }

        /// <summary>
        /// A zero EndTime is read as the end of the day, Constants.MidnightEnd, which Generate maps
        /// to hour 24. A range such as 18:00 to 00:00 is therefore not rejected as ending before it
        /// starts.
        /// </summary>
        public TimeSpan EndTime_MidnightSafe => EndTime == default(TimeSpan) ? Constants.MidnightEnd : EndTime;

        public float ScrollOffset
        {
            get => (float)GetValue(ScrollOffsetProperty);
            set => SetValue(ScrollOffsetProperty, value);
        }

        public bool AmPmOption
        {
            get => (bool)GetValue(AmPmOptionProperty);
            set => SetValue(AmPmOptionProperty, value);
        }

        public bool FullDayOption
        {
            get => (bool)GetValue(FullDayOptionProperty);
            set => SetValue(FullDayOptionProperty, value);
        }

        public int TimeMargin
        {
            get => (int)GetValue(TimeMarginProperty);
            set => SetValue(TimeMarginProperty, value);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Each paint must exist before its Update method runs, since those methods write into it.
        /// The initial UpdateClusters uses the default 9:00 to 18:00 range with no bookings, giving
        /// nine Unknown clusters. The pan gesture is only wired up here; DrawPicture decides
        /// whether it is attached.
        /// </summary>
        public AvailabilityView()
        {
            _is24Hour = DateTimeExtensions.Is24Hour;
            _density = DeviceDisplay.MainDisplayInfo.Density;

            _notBookedPaint = new SKPaint { Style = SKPaintStyle.Fill };
            UpdateNotBookedColor();

            _bookedPaint = new SKPaint { Style = SKPaintStyle.Fill };
            UpdateBookedColor();

            _unknownPaint = new SKPaint { Style = SKPaintStyle.Fill };
            UpdateUnknownColor();

            _nowFillPaint = new SKPaint { Style = SKPaintStyle.Fill };
            _nowStrokePaint = new SKPaint { Style = SKPaintStyle.Fill };
            UpdateNowColor();

            _textPaint = new SKPaint { Style = SKPaintStyle.Fill, IsAntialias = true, TextAlign = SKTextAlign.Center };
            UpdateTextColor();
            UpdateFontSize();
            UpdateFontFamily();

            UpdateClusters();

            _matrix = SKMatrix.MakeIdentity();
            _startTransX = 0;

            _panGesture = new PanGestureRecognizer();
            _panGesture.PanUpdated += OnPanUpdated;
        }

        /// <summary>
        /// Enabling adds the recognizer only if absent, and disabling removes it only if present.
        /// Repeated calls from every recording therefore leave at most one copy.
        /// </summary>
        private void SetScrollingEnabled(bool enabled)
        {
            if (enabled)
            {
                if (!GestureRecognizers.Any(r => r == _panGesture))
                {
                    GestureRecognizers.Add(_panGesture);
                }
            }
            else
            {
                var index = GestureRecognizers.IndexOf(_panGesture);

                if (index != -1)
                {
                    GestureRecognizers.RemoveAt(index);
                }
            }
        }
        /// <summary>
        /// Layout depends on the view size, so a width or height change discards the recording.
        /// Other properties go through their bindable change handlers instead.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == HeightProperty.PropertyName
                || propertyName == WidthProperty.PropertyName)
            {
                InvalidatePicture();
            }
        }

        private void UpdateTextColor()
        {
            _textPaint.Color = TextColor.ToSKColor();
        }

        private void UpdateFontSize()
        {
            // Example: a FontSize of 14 at density 2 gives 28-pixel text.
            var fontSize = (float)(FontSize * _density);

            _textPaint.TextSize = fontSize;
        }

        private void UpdateFontFamily()
        {
            _textPaint.Typeface = SkiaTypefacePathProvider.LatoHeavy;
        }

        private void UpdateNotBookedColor()
        {
            _notBookedPaint.Color = NotBookedColor.ToSKColor();
        }

        private void UpdateBookedColor()
        {
            _bookedPaint.Color = BookedColor.ToSKColor();
        }

        private void UpdateUnknownColor()
        {
            _unknownPaint.Color = UnknownColor.ToSKColor();
        }

        private void UpdateNowColor()
        {
            _nowFillPaint.Color = NowFillColor.ToSKColor();
            _nowStrokePaint.Color = NowStrokeColor.ToSKColor();
        }

        /// <summary>
        /// Must run before the next DrawPicture whenever the range, bookings or mode changes.
        /// </summary>
        private void UpdateClusters()
        {
            _clusters = ClusterGenerator.Generate(StartTime, EndTime_MidnightSafe, Bookings, AmPmOption, FullDayOption);

        }

        /// <summary>
        /// In AM/PM and full-day modes the preformatted period text is returned unchanged.
        /// Otherwise the hour is converted on 12-hour devices: 13 shows as 1, 0 and 24 as 12, and
        /// 12 stays 12.
        /// </summary>
        private string GetClusterLabel(int hour, string period = null)
        {
            if (period != null)
            {
                return period;
            }

            // convert to 12hr time if necessary
            if ((!_is24Hour) && hour > 12)
            {
                hour -= 12;
            }
            else if ((!_is24Hour) && hour == 0)
            {
                hour = 12;
            }

            return hour.ToString();
        }

        /// <summary>
        /// Discards the recording and requests a repaint, and OnPaintSurface then rebuilds it from
        /// the current state.
        /// </summary>
        private void InvalidatePicture()
        {
            _picture?.Dispose();
            _picture = null;

            InvalidateSurface();
        }

        /// <summary>
        /// Lays out and records the whole strip at pixel scale. Cluster width is the width left
        /// after the gaps, divided by the cluster count. Leftover pixels from that integer division
        /// are spread over the gaps first, and the rest centres the bars. Example: a 1005-pixel
        /// view, nine clusters and 2-pixel gaps give 989 / 9 = 109 with 8 pixels left, so each gap
        /// grows to 3 and the bars start at 0.
        /// </summary>
        private void DrawPicture(SKSizeI viewSize)
        {
            // Any exception is swallowed and leaves _picture null. This includes dividing by a
            // cluster count of zero when Generate returned no clusters. The paint then shows a
            // cleared canvas and the next paint tries again.
            try
            {
                var padding = Padding;
                var minHourWidthScaled = (int)(MinHourWidth * _density);

                var width = viewSize.Width;
                var height = viewSize.Height;

                var topPadding = (int)(padding.Top * _density);

                var clusters = _clusters;

                if (AmPmOption)
                {
                    // This writes the bindable property, whose change handler runs only when the
                    // value actually differs.
                    HourSpacing = 2;
                }

                // Converted to pixels; the property itself stays in device-independent units.
                var hourSpacing = (int)(_density * HourSpacing);
                var clusterCount = clusters.Length;
                var clusterSpacing = clusterCount - 1;
                var hourWidth = width - clusterSpacing * hourSpacing;
                var clusterWidth = hourWidth / clusterCount;

                // Scrolling case. Example: a 600-pixel view, nine clusters, 2-pixel gaps and a
                // minimum of 80 give 584 / 9 = 64, which is below 80. Clusters become 80 wide, the
                // recording 736 wide, and _maxScrollOffset -136.
                if (minHourWidthScaled > 0 && clusterWidth < minHourWidthScaled)
                {
                    SetScrollingEnabled(true);

                    clusterWidth = minHourWidthScaled;
                    width = clusterCount * clusterWidth + clusterSpacing * hourSpacing;
                    hourWidth = clusterCount * clusterWidth;

                    _maxScrollOffset = viewSize.Width - width;

                    // An offset further left than the new end is pulled back to that end, so -200
                    // becomes -136, and the matrix follows. An offset already in range keeps the
                    // current TransX.
                    if (_maxScrollOffset > ScrollOffset)
                    {
                        _matrix.TransX = _maxScrollOffset;
                        ScrollOffset = _maxScrollOffset;
                    }
                }
                else
                {
                    // Everything fits, so the translation and the stored offset are both reset to
                    // zero.
                    SetScrollingEnabled(false);

                    _matrix = SKMatrix.MakeIdentity();
                    ScrollOffset = _maxScrollOffset = 0.0f;
                }

                _pictureSize = new SKSizeI(width, height);

                var clusterHalfWidth = clusterWidth / 2;

                // One density unit of space above and below the bar.
                var topSpacing = (int)_density;
                var barBottomPadding = (int)(padding.Bottom * _density);

                // The area between the paddings is halved. The upper half holds the bar, inset by
                // topSpacing at top and bottom, and the lower half holds the labels.
                var barTotalHeight = height - topPadding - barBottomPadding;
                var barHalfHeight = barTotalHeight / 2;
                var barHeight = barHalfHeight - topSpacing * 2;

                // In the scrolling branch hourWidth equals clusterWidth × clusterCount, so there
                // is nothing to spread. With a single cluster clusterSpacing is zero, but so is
                // extraHourSpace, so that division is skipped.
                var extraHourSpace = hourWidth - clusterWidth * clusterCount;
                var extraHourSpacePerCluster = extraHourSpace > 0 ? extraHourSpace / clusterSpacing : 0;

                hourSpacing = hourSpacing + extraHourSpacePerCluster;

                hourWidth = width - clusterSpacing * hourSpacing;

                // Pixels the gaps could not absorb are split evenly on both sides.
                var barStartX = (hourWidth - clusterWidth * clusterCount) / 2;

                var nowMins = Now;
                var nowBarY = topPadding;
                // The marker spans the bar plus its top and bottom spacing.
                var nowHeight = barHeight + (topSpacing * 2);
                var nowWidth = (int)(_density * NowFillWidth);
                // Stays null when Now is unset or falls in no cluster, and then no marker is
                // drawn.
                int? nowX = null;

                SKRect textBounds = new SKRect();

                // The height of two digits fixes one baseline for every label.
                _textPaint.MeasureText("12", ref textBounds);

                // Baseline that centres the measured text height in the lower half. Example:
                // topPadding 0, barTotalHeight 100 and text height 20 give 100 - (50 - 20) / 2 =
                // 85.
                var txt_y_start = topPadding + barTotalHeight - (barHalfHeight - textBounds.Height) / 2;

                using (var recorder = new SKPictureRecorder())
                using (var canvas = recorder.BeginRecording(new SKRect(0, 0, _pictureSize.Width, _pictureSize.Height)))
                {
                    for (int i = 0; i < clusterCount; i++)
                    {
                        var cluster = clusters[i];
                        var barEndX = barStartX + clusterWidth;
                        var barX = barStartX;

                        // Blocks are laid edge to edge from the cluster's left edge. Example: a
                        // 109-pixel cluster with blocks of 0.25 and 0.75 gets widths 27 and 82.
                        for (int j = 0; j < cluster.Blocks.Count; j++)
                        {
                            var block = cluster.Blocks[j];
                            var blockWidth = j == cluster.Blocks.Count - 1 ? barEndX - barX : (int)(block.Percent * clusterWidth);

                            // This DrawRect overload takes x, y, width and height.
                            canvas.DrawRect(barX, topPadding + topSpacing, blockWidth, barHeight, GetPaintForStatus(block.Status));

                            barX += blockWidth;
                        }

                        var txt_x = barStartX + clusterHalfWidth;

                        if (AmPmOption)
                        {
                            canvas.DrawText(GetClusterLabel(0, cluster.Period), txt_x, txt_y_start, _textPaint);

                            // The marker sits at the elapsed fraction of the cluster's span, minus
                            // half its width so it is centred on the time. Both bounds are
                            // inclusive, so at exactly noon both halves match; the later PM
                            // cluster overwrites nowX, placing the marker at the PM bar's start.
                            var clusterInMins = (cluster.EndTime - cluster.StartTime).TotalMinutes;
                            if (nowMins != null && clusterInMins > 0)
                            {
                                if (nowMins.Value >= cluster.StartTime && nowMins.Value <= cluster.EndTime)
                                {
                                    var nowInMins = (nowMins.Value - cluster.StartTime).TotalMinutes;

                                    nowX = (int)((nowInMins / clusterInMins) * clusterWidth - nowWidth / 2) + barStartX;
                                }
                            }
                        }
                        else if (FullDayOption)
                        {
                            // Labels are centred on points inset from each bar edge by
                            // clusterWidth / TimeMargin pixels.
                            var labelInset = TimeMargin != 0 ? clusterWidth / TimeMargin : 0;
                            canvas.DrawText(GetClusterLabel(0, cluster.PeriodStartHour), barStartX + labelInset, txt_y_start, _textPaint);
                            canvas.DrawText(GetClusterLabel(0, cluster.PeriodEndHour), barEndX - labelInset, txt_y_start, _textPaint);

                            var clusterInMins = (cluster.EndTime - cluster.StartTime).TotalMinutes;
                            if (nowMins != null && clusterInMins > 0)
                            {
                                if (nowMins.Value >= cluster.StartTime && nowMins.Value <= cluster.EndTime)
                                {
                                    var nowInMins = (nowMins.Value - cluster.StartTime).TotalMinutes;

                                    nowX = (int)((nowInMins / clusterInMins) * clusterWidth - nowWidth / 2) + barStartX;
                                }
                            }
                        }
                        else
                        {
                            // Each hour label is centred a fifteenth of the cluster width in from
                            // its left edge, because the text paint aligns centre.
                            canvas.DrawText(GetClusterLabel(cluster.Hour), barStartX + clusterWidth / 15, txt_y_start, _textPaint);

                            // The last cluster also labels its closing hour at the right edge.
                            // That label sits a tenth of the width in when the hour exceeds 9, and
                            // a fifteenth otherwise.
                            if (i == clusterCount - 1)
                            {
                                var endTextMargin = clusterWidth / 15;

                                if (cluster.Hour > 9)
                                {
                                    endTextMargin = clusterWidth / 10;
                                }
                                canvas.DrawText(GetClusterLabel(cluster.Hour + 1), barEndX - endTextMargin, txt_y_start, _textPaint);
                            }

                            if (nowMins != null)
                            {
                                if (nowMins.Value.Hours == cluster.Hour)
                                {
                                    // Example: 9:30 in a 109-pixel cluster with a 5-pixel marker
                                    // gives 0.5 × 109 - 2 = 52.5, truncated to 52, plus the
                                    // cluster's start X.
                                    nowX = (int)((nowMins.Value.Minutes / 60.0) * clusterWidth - nowWidth / 2) + barStartX;
                                }
                            }
                        }

                        // The next cluster starts after this one's width plus the possibly widened
                        // gap.
                        barStartX = barEndX + hourSpacing;
                    }

                    // Drawn after all bars so it lies on top. The stroke rectangle is one density
                    // unit wider on each side, and the fill painted over it leaves the stroke
                    // colour as a border.
                    if (nowX != null)
                    {
                        canvas.DrawRect(nowX.Value - (int)_density, nowBarY, nowWidth + (int)(2 * _density), nowHeight, _nowStrokePaint);
                        canvas.DrawRect(nowX.Value, nowBarY, nowWidth, nowHeight, _nowFillPaint);
                    }

                    _picture?.Dispose();
                    _picture = recorder.EndRecording();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A shared offset scrolls every bar bound to it; it never goes right of the start, and
        /// once a picture is recorded never past its end.
        /// </summary>
        private void OnScrollOffsetChanged()
        {
            // Example: with _maxScrollOffset at -136, an offset of 50 becomes 0 and -200 becomes
            // -136. The lower bound applies only once a recording exists, because _maxScrollOffset
            // describes that recording. The clamped value is not written back to ScrollOffset.
            var transX = Math.Min(ScrollOffset, 0);
            if (_picture != null)
            {
                transX = Math.Max(transX, _maxScrollOffset);
            }

            // Skips the repaint when the pan handler has already moved the matrix before writing
            // ScrollOffset.
            if (_matrix.TransX == transX)
            {
                return;
            }

            _matrix.TransX = transX;
            InvalidateSurface();
        }

        /// <summary>
        /// While the bar is wider than the view, a small triangle in the text colour marks each
        /// edge that has more of the bar beyond it.
        /// </summary>
        private void DrawScrollMarkersIfAppropriate(SKSizeI viewSize, SKCanvas canvas)
        {
            // A non-negative bound means the recording fits inside the view.
            if (_maxScrollOffset >= 0)
            {
                return;
            }

            // Each triangle is 4 density units deep and 8 tall, centred vertically.
            var size = (float)(4 * _density);
            var middle = viewSize.Height / 2f;

            // Content hidden on the left: the triangle points left from the left edge.
            if (_matrix.TransX < 0)
            {
                DrawTriangle(canvas, 0, middle, size, middle - size, size, middle + size, _textPaint);
            }

            // Content hidden on the right: the matrix has not yet reached its end bound.
            if (_matrix.TransX > _maxScrollOffset)
            {
                DrawTriangle(canvas, viewSize.Width, middle, viewSize.Width - size, middle - size, viewSize.Width - size, middle + size, _textPaint);
            }
        }

        /// <summary>
        /// Fills the closed three-point path with the given paint, building a new SKPath on each
        /// call.
        /// </summary>
        private void DrawTriangle(SKCanvas canvas, float x1, float y1, float x2, float y2, float x3, float y3, SKPaint paint)
        {
            var path = new SKPath();

            path.MoveTo(x1, y1);
            path.LineTo(x2, y2);
            path.LineTo(x3, y3);
            path.Close();

            canvas.DrawPath(path, paint);
        }

        /// <summary>
        /// Recording happens lazily here at the surface's pixel size, so several size, property and
        /// data changes made before a paint lead to a single rebuild.
        /// </summary>
        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            var viewSize = e.Info.Size;

            if (_picture == null)
            {
                DrawPicture(viewSize);
            }

            var canvas = e.Surface.Canvas;

            // Cleared before the null check, so a failed recording shows an empty view rather than
            // old pixels.
            canvas.Clear();

            if (_picture == null)
            {
                return;
            }

            // The matrix applies only to the picture. It is reset before the markers so they stay
            // at the view edges, and SKAutoCanvasRestore restores the canvas state afterwards.
            using (new SKAutoCanvasRestore(canvas))
            {
                canvas.SetMatrix(_matrix);
                canvas.DrawPicture(_picture);
                canvas.ResetMatrix();

                DrawScrollMarkersIfAppropriate(viewSize, canvas);
            }
        }

        /// <summary>
        /// Only Started and Running are handled; when the pan ends the translation simply stays
        /// where it is.
        /// </summary>
        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    _startTransX = _matrix.TransX;
                    break;

                case GestureStatus.Running:
                    // TotalX is the movement since the gesture began, in device-independent units.
                    // It is scaled to pixels, added to the starting translation and clamped to
                    // [_maxScrollOffset, 0]. Example: start -40 and TotalX -60 at density 2 give
                    // -160, which is clamped to -136 when that is the bound.
                    var transX = Math.Max(Math.Min(_startTransX + (float)(e.TotalX * _density), 0), _maxScrollOffset);

                    if (_matrix.TransX != transX)
                    {
                        _matrix.TransX = transX;
                        // Publishing the offset lets two-way bindings follow. Its change handler
                        // then finds the matrix already equal and returns.
                        ScrollOffset = _matrix.TransX;

                        InvalidateSurface();
                    }
                    break;
            }
        }

        /// <summary>
        /// Unknown, and any value not listed, falls back to the unknown paint.
        /// </summary>
        private SKPaint GetPaintForStatus(Status status)
        {
            switch (status)
            {
                case Status.Booked: return _bookedPaint;
                case Status.NotBooked: return _notBookedPaint;
                default: return _unknownPaint;
            }
        }
        #endregion
        /// <summary>
        /// Unknown is the zero value, so a Block whose Status is never set draws in the unknown
        /// colour.
        /// </summary>
        public enum Status : byte
        {
            Unknown,
            NotBooked,
            Booked
        }

        /// <summary>
        /// Converts a time range and bookings into clusters and their blocks.
        /// </summary>
        public static class ClusterGenerator
        {
            /// <summary>
            /// Working slot for the bookings chosen for the current cluster. It is cleared at the
            /// start of each cluster, so a previous cluster's bookings are not reused.
            /// </summary>
            private static AvailabilityBookingModel[] bookingsForCluster;
            /// <summary>
            /// Builds the clusters for the chosen mode, then each cluster's blocks. In hourly mode,
            /// minutes counts how much of the current hour is covered, and gaps before bookings
            /// become NotBooked blocks. A booking running past its hour is clipped there, with its
            /// remaining minutes carried in endMinutesTemp into later clusters. AM/PM and full-day
            /// clusters get whole-width Booked blocks instead of minute positions.
            /// </summary>
            public static Cluster[] Generate(TimeSpan startTime, TimeSpan endTime, AvailabilityBookingModel[] bookings, bool AmPmOption, bool FullDayOption)
            {
                // An empty or inverted range yields no clusters.
                if (startTime >= endTime)
                {
                    return Array.Empty<Cluster>();
                }

                // A partly covered final hour still gets a whole cluster. Example: 9:00 to 17:30
                // gives endHour 18 and clusters for hours 9 through 17.
                var endHour = endTime == Constants.MidnightEnd ? 24 : endTime.Hours;

                if (endTime.Minutes != 0 && endHour != 24)
                {
                    endHour += 1;
                }
                Cluster[] clusters = null;

                TimeSpan Midday = new TimeSpan(12, 0, 0);

                if (AmPmOption)
                {
                    List<Cluster> amAndpmClusterCollection = new List<Cluster>();

                    // The "t" format is the current culture's short time pattern, so these labels
                    // follow the device culture's clock style.
                    var firstCluster = new Cluster()
                    {
                        Period = (DateTime.Today.Add(startTime)).ToString("t") + " - " + (DateTime.Today.Add(Midday)).ToString("t"),
                        Hour = startTime.Hours,
                        StartTime = startTime,
                        EndTime = Midday,
                    };

                    amAndpmClusterCollection.Add(firstCluster);

                    var secondCluster = new Cluster()
                    {
                        Period = (DateTime.Today.Add(Midday)).ToString("t") + " - " + (DateTime.Today.Add(endTime)).ToString("t"),
                        Hour = Midday.Hours,
                        StartTime = Midday,
                        EndTime = endTime,
                    };

                    amAndpmClusterCollection.Add(secondCluster);

                    clusters = amAndpmClusterCollection.ToArray();
                }
                else if (FullDayOption)
                {
                    List<Cluster> dayTime = new List<Cluster>();

                    var cluster = new Cluster()
                    {
                        Period = (DateTime.Today.Add(startTime)).ToString("t") + " - " + (DateTime.Today.Add(endTime)).ToString("t"),
                        Hour = startTime.Hours,
                        PeriodStartHour = (DateTime.Today.Add(startTime)).ToString("t"),
                        PeriodEndHour = (DateTime.Today.Add(endTime)).ToString("t"),
                        StartTime = startTime,
                        EndTime = endTime
                    };
                    dayTime.Add(cluster);
                    clusters = dayTime.ToArray();
                }
                else
                {
                    // One cluster per hour from the start hour. The start time's minutes are
                    // ignored, so a 9:30 start still begins at the 9 o'clock cluster.
                    clusters = Enumerable.Range(startTime.Hours, endHour - startTime.Hours).Select((hour) => new Cluster
                    {
                        Hour = hour
                    }).ToArray();

                }

                // Without bookings nothing is known, so each cluster becomes one Unknown block
                // across its whole width.
                if (bookings == null)
                {
                    for (int i = 0; i < clusters.Length; i++)
                    {
                        clusters[i].Blocks = new List<Block>(1) { new Block { Percent = 1.0, Status = Status.Unknown } };
                    }

                    return clusters;
                }

                // Bookings are keyed by the hour they start in, each group sorted by start time so
                // hourly blocks come out left to right. A booking from 10:50 to 11:20 is found
                // only through the 10 o'clock group.
                var bookingsSegregatedByHour = bookings.GroupBy((b) => b.StartTime.Hours).ToDictionary((g) => g.Key, (g) => g.OrderBy((b) => b.StartTime).ToArray());

                // Minutes of a booking still to be drawn in following clusters; the value carries
                // across loop iterations.
                var endMinutesTemp = 0;

                for (int i = 0; i < clusters.Length; i++)
                {
                    var cluster = clusters[i];
                    var blocks = clusters[i].Blocks = new List<Block>();

                    var minutes = 0;

                    // Only the first cluster looks back for a booking that began before the range
                    // and still runs into it; later clusters rely on the carry. Example: a booking
                    // from 8:30 to 10:15 with a range starting at 9 leaves 75 minutes to carry.
                    if (i == 0)
                    {
                        if (AmPmOption)
                        {
                            var endHourTemp = Midday.Hours;

                            // Matches a booking that starts no later than the first cluster's hour
                            // and ends after noon; the carry is measured from that hour.
                            var booking = bookings.FirstOrDefault(b => b.StartTime.Hours <= cluster.Hour && (int)b.EndTime_MidnightSafe.TotalHours > endHourTemp);

                            if (booking != null)
                            {
                                endMinutesTemp = (int)booking.EndTime_MidnightSafe.Subtract(TimeSpan.FromHours(cluster.Hour)).TotalMinutes;
                            }
                        }
                        else
                        {
                            var booking = bookings.FirstOrDefault((b) => b.StartTime.Hours < cluster.Hour && ((int) b.EndTime_MidnightSafe.TotalHours >= cluster.Hour));

                            if (booking != null)
                            {
                                endMinutesTemp = (int)booking.EndTime_MidnightSafe.Subtract(TimeSpan.FromHours(cluster.Hour)).TotalMinutes;
                            }
                        }
                    }

                    // The carry is drawn first. In hourly and full-day modes at most 60 minutes
                    // are used per cluster: 75 carried minutes fill hour 9 completely and leave
                    // 15, which become a quarter-width Booked block at 10. In AM/PM mode this
                    // branch does not reduce the carry, so later clusters also start with a full
                    // Booked block.
                    if (endMinutesTemp > 0)
                    {
                        if (AmPmOption)
                        {
                            var block = new Block()
                            {
                                Status = Status.Booked,
                                Percent = 1
                            };

                            blocks.Add(block);
                        }
                        else
                        {
                            var endTempWrap = endMinutesTemp <= 60 ? endMinutesTemp : 60;
                            endMinutesTemp -= endTempWrap;

                            var block = new Block()
                            {
                                Status = Status.Booked,
                                Percent = endTempWrap / 60.0
                            };

                            blocks.Add(block);

                            minutes += endTempWrap;
                        }

                    }

                    var bookingsForClusterList = new List<AvailabilityBookingModel[]>();
                    bookingsForCluster = null;

                    if (AmPmOption || FullDayOption)
                    {
                        foreach (var booking in bookingsSegregatedByHour)
                        {
                            // Only groups whose earliest booking starts within this cluster's range,
                            // give or take one second, are considered.
                            if (booking.Value[0].StartTime.Add(new TimeSpan(0, 0, 1)) >= cluster.StartTime && (booking.Value[0].EndTime_MidnightSafe.Add(new TimeSpan(0, 0, -1)) <= cluster.EndTime || booking.Value[0].StartTime < cluster.EndTime))
                            {
                                bookingsSegregatedByHour.TryGetValue(booking.Key, out var bookings_x);
                                bookingsForClusterList.Add(bookings_x);
                            }
                        }

                        var bookingsForClusterTemp = new AvailabilityBookingModel[bookingsForClusterList.Count][];

                        for (int i1 = 0; i1 < bookingsForClusterList.Count; i1++)
                        {
                            bookingsForClusterTemp[i1] = bookingsForClusterList[i1];
                        }

                        // Of the matching groups only the last one added survives in
                        // bookingsForCluster; earlier ones are overwritten.
                        foreach(var z in bookingsForClusterTemp)
                        {
                            bookingsForCluster = z;
                        }

                    }
                    else
                    {
                        // see if we have any bookings for this cluster
                        bookingsSegregatedByHour.TryGetValue(cluster.Hour, out bookingsForCluster);
                    }
                    // Null when nothing matched, leaving the rest of the cluster to the final
                    // NotBooked block.
                    if (bookingsForCluster != null)
                    {
                        // loop through the bookings and make a block representing each booking, intermixed with 'NotBooked' blocks
                        for (int j = 0; j < bookingsForCluster.Length; j++)
                        {
                            var booking = bookingsForCluster[j];
                            var bookingStart = booking.StartTime;
                            var bookingEnd = booking.EndTime_MidnightSafe;

                            if (AmPmOption || FullDayOption)
                            {
                                // A booking ending after noon sets the carry to its minutes past
                                // noon, which gives the next cluster a leading Booked block. The
                                // block uses Percent 1, so when drawn it already spans the full
                                // cluster width.
                                if (bookingEnd.Hours > (int)Midday.TotalHours)
                                {
                                    endMinutesTemp = (int)bookingEnd.Subtract(Midday).TotalMinutes;
                                }
                                var block = new Block()
                                {
                                    Status = Status.Booked,
                                    Percent = 1
                                };
                                blocks.Add(block);
                            }
                            else
                            {
                                // Unbooked gap between the covered minutes and this booking's
                                // start. Example: with 15 minutes covered and a booking at 10:45,
                                // a NotBooked block of 0.5 is added.
                                if (bookingStart.Minutes != minutes)
                                {
                                    var difference = bookingStart.Minutes - minutes;
                                    var block = new Block()
                                    {
                                        Status = Status.NotBooked,
                                        Percent = difference / 60.0
                                    };

                                    blocks.Add(block);

                                    minutes += difference;
                                }

                                // A booking that runs into a later hour is cut at the next full
                                // hour, and the rest is carried. Example: 10:50 to 11:20 is drawn
                                // as 10 minutes here and carries 20 into the 11 o'clock cluster.
                                // An end of exactly 11:00 is also cut there, carrying zero.
                                if (bookingStart.Hours < (int)bookingEnd.TotalHours)
                                {
                                    var endTimeTemp = TimeSpan.FromHours(bookingStart.Hours + 1);
                                    endMinutesTemp = (int)bookingEnd.Subtract(endTimeTemp).TotalMinutes;
                                    bookingEnd = endTimeTemp;
                                }

                                var duration = (int)bookingEnd.Subtract(bookingStart).TotalMinutes;

                                var blockTemp = new Block()
                                {
                                    Status = Status.Booked,
                                    Percent = duration / 60.0
                                };

                                blocks.Add(blockTemp);

                                minutes += duration;
                            }
                        }
                    }

                    // Example: 45 covered minutes leave a NotBooked block of 0.25. In AM/PM mode
                    // minutes stays zero, so a Percent 1 NotBooked block is appended and drawn at
                    // whatever width the earlier blocks leave.
                    if (minutes < 60)
                    {
                        // mark any remaining minutes as 'NotBooked'
                        var block = new Block()
                        {
                            Status = Status.NotBooked,
                            Percent = (60 - minutes) / 60.0
                        };

                        blocks.Add(block);
                    }
                }

                return clusters;
            }
        }
    }
}
