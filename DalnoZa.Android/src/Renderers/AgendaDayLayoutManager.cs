/*
 * Lays out an agenda day in a RecyclerView as a vertical timeline: hour rows stacked at a fixed
 * pixel height, booking views placed by start time and duration relative to the first hour, and a
 * current-time marker on top. OnItemsChanged reads the adapter, recomputes the content height and
 * builds every rectangle in content coordinates. OnLayoutChildren and scrolling subtract
 * _verticalOffset to get view coordinates and attach only views whose rectangles meet the visible
 * window. The adapter is taken from OnAdapterChanged as an AgendaDayAdapter, and layout and
 * scrolling read the rectangle arrays that OnItemsChanged fills. Only the scroll offset survives
 * save and restore.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using DalnoZa.Controls;
using Java.Interop;
using Xamarin.Forms;
using View = Android.Views.View;

namespace DalnoZa.Android.Renderers
{
	/// <summary>
	/// Container for hours and bookings
	/// </summary>
	public class AgendaDayLayoutManager : RecyclerView.LayoutManager
	{
		#region Private Member Variables - Android Recycler
		/// <summary>
		/// NotApplicable is what DescribeContents returns; the Z values stack the now marker above
		/// bookings and bookings above hour rows, whatever order the views are added in.
		/// </summary>
		private const int NotApplicable = 0;
		private const int HourZ = 1;
		private const int BookingZ = 2;
		private const int NowZ = 3;
		/// <summary>
		/// Pixels per hour, read once from a dimension resource; every rectangle's y and height is
		/// a number of hours multiplied by this value.
		/// </summary>
		private readonly int _hourHeight;
		private readonly int _nowHeight;
		private AgendaDayAdapter _adapter;
		#endregion

		#region View State(s)
		private int _hoursCount;
		/// <summary>
		/// _verticalOffset is the content y shown at the top of the view, and _verticalSize is the
		/// total content height, hours count × hour height.
		/// </summary>
		private int _verticalOffset;
		private int _verticalSize;
		/// <summary>
		/// Rectangles are in content coordinates and are int.MaxValue wide, so the intersection
		/// tests against a window starting at x 0 depend only on vertical position.
		/// </summary>
		private Rectangle[] _hours;
		private Rectangle[] _bookings;
		private Rectangle? _now;
		/// <summary>
		/// Stays false until the first scroll request; while it is false each layout pass moves the
		/// offset back to the hour holding the now marker.
		/// </summary>
		private bool _hasScrolled;
		#endregion

		public AgendaDayLayoutManager(Context context)
		{
			_hourHeight = context.Resources.GetDimensionPixelSize(Resource.Dimension.timesheet_display_hour_height);
			_nowHeight = context.Resources.GetDimensionPixelSize(Resource.Dimension.timesheet_display_now_height);
		}

		#region Android Recycler

		public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
		{
			return new RecyclerView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
		}

		public override bool CanScrollVertically()
		{
			return true;
		}

		public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
		{
			// Every pass scraps all children and rebuilds them from the rectangles, so with no
			// adapter the list is left empty.
			DetachAndScrapAttachedViews(recycler);

			if (_adapter == null)
				return;
			
			// reset scroll if current time is first visible item
			if (!_hasScrolled && _now != null && _verticalSize > 0 && Height > 0)
			{
				// Snaps to the start of the marker's hour and then clamps so the window ends at
				// the content end. Example: hour height 100, now top 250 gives 200; with content
				// 1000 and view 900, 1000 < 1100, so it becomes 100.
				var nowFixedDiff = (int) (_now.Value.Top / _hourHeight) * _hourHeight;
				if (_verticalSize < nowFixedDiff + Height)
					nowFixedDiff = _verticalSize - Height;

				_verticalOffset = Math.Max(0, nowFixedDiff);
			}
			
			// Compute visible views
			var visibleRect = new Rectangle(0, _verticalOffset, Width, Height);

			// All three kinds of views are matched against the same window computed from the
			// current offset.
			AddVisibleHours(recycler, visibleRect);
			AddVisibleBookings(recycler, visibleRect);
			AddVisibleNow(recycler, visibleRect);
		}
		
		#region Size Computation

		/// <summary>
		/// The y value is the fractional hours between the adapter's now and the first hour, times
		/// the hour height. Example: 100 px per hour, first hour 07:00, now 09:15 gives 225. The
		/// result is null when there is no now or there are no hours.
		/// </summary>
		private Rectangle? GetNowRectangle()
		{
			var now = _adapter.GetNow();

			if (now == null)
				return null;

			if (_hoursCount == 0)
				return null;

			var firstHour = _adapter.GetHourAt(0);

			var diff = now.Value - firstHour;
			var hoursDiff = diff.TotalHours;
			var x = (int) (hoursDiff * _hourHeight);

			return new Rectangle(0, x, int.MaxValue, _nowHeight);
		}

		/// <summary>
		/// Row i starts at i × hour height, so rows touch without gaps and the last one ends at
		/// _verticalSize.
		/// </summary>
		private Rectangle[] GetHourRectangles()
		{
			if (_hoursCount == 0)
				return Array.Empty<Rectangle>();

			var rectangles = new Rectangle[_hoursCount];

			for (var i = 0; i < rectangles.Length; i++)
			{
				var y = i * _hourHeight;

				rectangles[i] = new Rectangle(0, y, int.MaxValue, _hourHeight);
			}

			return rectangles;
		}

		/// <summary>
		/// Array index i matches the adapter's booking index, which AddBooking maps back to a
		/// position. Example: 100 px per hour, first hour 08:00, booking 09:30 to 10:15 gives y 150
		/// and height 75.
		/// </summary>
		private Rectangle[] GetBookingRectangles()
		{
			if (_hoursCount == 0)
				return Array.Empty<Rectangle>();

			var firstHour = _adapter.GetHourAt(0);

			var rectangles = new Rectangle[_adapter.BookingsCount];
			for (var i = 0; i < rectangles.Length; i++)
			{
				var booking = _adapter.GetBookingAt(i);
				var startTime = booking.StartTime;
				var endTime = booking.EndTime_MidnightSafe;

				var startDiff = startTime - firstHour;
				var startHours = startDiff.TotalHours;
				var y = (int) (startHours * _hourHeight);

				var duration = endTime - startTime;
				var hours = duration.TotalHours;
				var h = (int) (hours * _hourHeight);

				rectangles[i] = new Rectangle(0, y, int.MaxValue, h);
			}

			return rectangles;
		}

		#endregion

		#region Add Visible Views

		private void AddVisibleNow(RecyclerView.Recycler recycler, in Rectangle visibleRect)
		{
			if (_now == null || !_now.Value.IntersectsWith(visibleRect))
				return;

			AddNow(recycler);
		}

		/// <summary>
		/// Content y values are moved into view coordinates by subtracting the offset. The layout
		/// height is set before MeasureChild so the child measures to the rectangle's height, while
		/// the width always spans the whole manager.
		/// </summary>
		private void AddNow(RecyclerView.Recycler recycler)
		{
			var rect = _now.Value;
			var position = _adapter.GetPositionForNow();

			var view = recycler.GetViewForPosition(position);
			view.SetZ(NowZ);
			AddView(view);

			var l = 0;
			var t = (int) rect.Top - _verticalOffset;
			var r = Width;
			var b = (int) rect.Bottom - _verticalOffset;
			view.LayoutParameters.Height = (int) rect.Height;

			MeasureChild(view, 0, 0);
			LayoutDecorated(view, l, t, r, b);
		}

		private void AddVisibleHours(RecyclerView.Recycler recycler, in Rectangle visibleRect)
		{
			for (var i = 0; i < _hours.Length; i++)
			{
				var rect = _hours[i];

				if (!rect.IntersectsWith(visibleRect))
					continue;

				AddHour(recycler, i);
			}
		}

		private void AddHour(RecyclerView.Recycler recycler, int index)
		{
			var rect = _hours[index];
			var position = _adapter.GetPositionForHourIndex(index);

			var view = recycler.GetViewForPosition(position);
			view.SetZ(HourZ);
			AddView(view);

			var l = 0;
			var t = (int) rect.Top - _verticalOffset;
			var r = Width;
			var b = (int) rect.Bottom - _verticalOffset;
			view.LayoutParameters.Height = (int) rect.Height;

			MeasureChild(view, 0, 0);
			LayoutDecorated(view, l, t, r, b);
		}

		private void AddVisibleBookings(RecyclerView.Recycler recycler, in Rectangle visibleRect)
		{
			for (var i = 0; i < _bookings.Length; i++)
			{
				var rect = _bookings[i];

				if (!rect.IntersectsWith(visibleRect))
					continue;

				AddBooking(recycler, i);
			}
		}

		private void AddBooking(RecyclerView.Recycler recycler, int index)
		{
			var rect = _bookings[index];
			var position = _adapter.GetPositionForBookingIndex(index);

			var view = recycler.GetViewForPosition(position);
			view.SetZ(BookingZ);
			AddView(view);

			var l = 0;
			var t = (int) rect.Top - _verticalOffset;
			var r = Width;
			var b = (int) rect.Bottom - _verticalOffset;
			view.LayoutParameters.Height = (int) rect.Height;

			MeasureChild(view, 0, 0);
			LayoutDecorated(view, l, t, r, b);
		}

		#endregion

		#endregion

		#region Scrolling

		public override int ScrollVerticallyBy(int dy, RecyclerView.Recycler recycler, RecyclerView.State state)
		{
			return ScrollVerticallyByInternal(dy, recycler);
		}

		/// <summary>
		/// Returns the pixels actually scrolled, which RecyclerView uses to know whether the scroll
		/// was consumed. It returns 0 whenever the content is shorter than the view.
		/// </summary>
		private int ScrollVerticallyByInternal(int dy, RecyclerView.Recycler recycler)
		{
			_hasScrolled = true;

			if (Height > _verticalSize) // no need to scroll if we can fit everything on screen
				return 0;

			var visibleRectBeforeScroll = new Rectangle(0, _verticalOffset, Width, Height);

			var delta = ComputeActualVerticalScrollDelta(dy);
			_verticalOffset += delta;

			var visibleRectAfterScroll = new Rectangle(0, _verticalOffset, Width, Height);

			var count = ChildCount;

			// detach views that are not needed anymore:
			// iterating backwards allow us to remove as we go - no update to count
			for (var i = count - 1; i >= 0; i--)
			{
				var v = GetChildAt(i);

				// Children are tested where they will sit after shifting by delta. Any that end
				// above 0 or start below Height are recycled, and the rest are moved by -delta
				// instead of being laid out again.
				if (v.Bottom - delta < 0 || v.Top - delta > Height)
				{
					// off screen; detach
					RemoveAndRecycleView(v, recycler);
					continue;
				}

				v.OffsetTopAndBottom(-delta);
			}

			// add new rectangles hours
			for (var i = 0; i < _hours.Length; i++)
			{
				var rect = _hours[i];

				// Only rectangles entering the window are added, because any that were already
				// visible are still attached and were shifted in the loop above.
				var wasVisible = rect.IntersectsWith(visibleRectBeforeScroll);
				var isNowVisible = rect.IntersectsWith(visibleRectAfterScroll);

				if (!wasVisible && isNowVisible)
					AddHour(recycler, i);
			}

			// add new bookings hours
			for (var i = 0; i < _bookings.Length; i++)
			{
				var rect = _bookings[i];

				var wasVisible = rect.IntersectsWith(visibleRectBeforeScroll);
				var isNowVisible = rect.IntersectsWith(visibleRectAfterScroll);

				if (!wasVisible && isNowVisible)
					AddBooking(recycler, i);
			}

			// add new now
			if (_now != null)
			{
				var wasVisible = _now.Value.IntersectsWith(visibleRectBeforeScroll);
				var isNowVisible = _now.Value.IntersectsWith(visibleRectAfterScroll);

				if (!wasVisible && isNowVisible)
					AddNow(recycler);
			}

			return delta;
		}

		/// <summary>
		/// The requested dy is clamped to the content bounds. Example: size 2400, view 800, offset
		/// 1500 and dy 200 give 2500 &gt; 2400, so delta is 100; at offset 50, dy -80 becomes -50.
		/// </summary>
		private int ComputeActualVerticalScrollDelta(int dy)
		{
			var delta = dy;

			if (dy > 0)
			{
				// don't overscroll past the end
				if (_verticalOffset + Height + dy > _verticalSize)
					delta = _verticalSize - _verticalOffset - Height;
			}
			else if (dy < 0)
			{
				// don't overscroll past the top
				if (_verticalOffset + dy <= 0)
					delta = -_verticalOffset;
			}

			return delta;
		}
		#endregion

		#region Hooks
		/// <inheritdoc />
		public override void OnAdapterChanged(RecyclerView.Adapter oldAdapter, RecyclerView.Adapter newAdapter)
		{
			// Any adapter other than an AgendaDayAdapter makes this cast throw. The rectangles are
			// not rebuilt here and wait for OnItemsChanged.
			_adapter = (AgendaDayAdapter) newAdapter;
			_verticalOffset = 0;
			_verticalSize = 0;

			base.OnAdapterChanged(oldAdapter, newAdapter);
		}

		/// <inheritdoc />
		public override void OnItemsUpdated(RecyclerView recyclerView, int positionStart, int itemCount)
		{
			// Only single-item updates are handled, and the base call runs only for them.
			if (itemCount != 1)
				return; // Only update current time.

			// When the updated item's view type is 1, the now rectangle is recomputed from the
			// adapter's current time.
			var viewType = _adapter.GetItemViewType(positionStart);
			if (viewType == 1)
			{
				// Update `now`.
				_now = GetNowRectangle();
			}

			base.OnItemsUpdated(recyclerView, positionStart, itemCount);
		}

		/// <inheritdoc />
		public override void OnItemsChanged(RecyclerView recyclerView)
		{
			// update scroll
			_hoursCount = _adapter.HoursCount;
			// Example: content 1200, view 800, old offset 600 gives 1200 < 1400, so scrolling
			// restarts at 0 rather than showing space past the end.
			_verticalSize = _hoursCount * _hourHeight;

			if (_verticalSize < _verticalOffset + Height)
				_verticalOffset = 0;

			// update rectangles
			_now = GetNowRectangle();
			_hours = GetHourRectangles();
			_bookings = GetBookingRectangles();

			base.OnItemsChanged(recyclerView);
		}
		#endregion

		#region Scrollbar Calculations
		/// <inheritdoc />
		public override int ComputeVerticalScrollRange(RecyclerView.State state)
		{
			// The three scrollbar values share pixel units: content height, current offset and
			// visible height.
			return _verticalSize;
		}

		/// <inheritdoc />
		public override int ComputeVerticalScrollOffset(RecyclerView.State state)
		{
			return _verticalOffset;
		}

		/// <inheritdoc />
		public override int ComputeVerticalScrollExtent(RecyclerView.State state)
		{
			return Height;
		}
		#endregion

		#region Save and Restore State(s)
		/// <summary>
		/// Only the offset is stored, because the rectangles are rebuilt from the adapter. While
		/// _hasScrolled is false, a layout with a now rectangle replaces the restored offset.
		/// </summary>
		public override IParcelable OnSaveInstanceState()
		{
			var state = new SaveState
			{
				VerticalOffset = _verticalOffset
			};

			return state;
		}

		public override void OnRestoreInstanceState(IParcelable state)
		{
			var s = state.JavaCast<SaveState>();
			_verticalOffset = s.VerticalOffset;
		}

		public class SaveState : Java.Lang.Object, IParcelable
		{
			/// <summary>
			/// ExportField publishes this method's result as the static Java field CREATOR, which
			/// Android's Parcelable handling looks up to rebuild a SaveState.
			/// </summary>
			[ExportField("CREATOR")]
			public static SaveStateCreator InitializeCreator() => new SaveStateCreator();

			public int VerticalOffset;

			#region IParcelable
			public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
			{
				dest.WriteInt(VerticalOffset);
			}

			public int DescribeContents()
			{
				return NotApplicable;
			}
			#endregion
		}

		public class SaveStateCreator : Java.Lang.Object, IParcelableCreator
		{
			#region IParcelableCreator
			/// <summary>
			/// Reads the single int in the same order WriteToParcel wrote it.
			/// </summary>
			public Java.Lang.Object CreateFromParcel(Parcel source)
			{
				var state = new SaveState
				{
					VerticalOffset = source.ReadInt()
				};

				return state;
			}

			public Java.Lang.Object[] NewArray(int size)
			{
				return new Java.Lang.Object[size];
			}
			#endregion
		}
		#endregion
	}
}
