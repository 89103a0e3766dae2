/*
 * Feeds a RecyclerView with one flat list for an agenda day: position 0 holds the current time,
 * the next positions hold one row per whole hour, and the remaining positions hold bookings.
 * Update rebuilds a single object array and exposes the hour and booking ranges as ArraySegment
 * views over that array, so HoursCount, BookingsCount and the position helpers all follow the same
 * layout. GetItemViewType and OnBindViewHolder map a position to its row kind and to an index
 * inside that range. UpdateNow replaces only the first slot. Update has to run before hour rows
 * are bound, since the hour format string is only set there.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DalnoZa.Controls;
using DalnoZa.Resources;
using DalnoZa.Utilities;
using Object = Java.Lang.Object;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace DalnoZa.Android.Renderers
{
	public partial class AgendaDayAdapter : RecyclerView.Adapter
	{
		#region Nested
		/// <summary>
		/// Holder for the row at position 0; OnBindViewHolder leaves it untouched, so it only shows
		/// its inflated layout.
		/// </summary>
		public class AgendaDayNowItemViewHolder : RecyclerView.ViewHolder
		{
			public AgendaDayNowItemViewHolder(View itemView) : base(itemView)
			{

			}
		}

		public class AgendaDayHourItemViewHolder : RecyclerView.ViewHolder
		{
			public TextView HourLabel { get; private set; }
			public View BottomLine { get; private set; }

			public AgendaDayHourItemViewHolder(View itemView) : base(itemView)
			{
				HourLabel = itemView.FindViewById<TextView>(Resource.Id.HourLabel);
				BottomLine = itemView.FindViewById<View>(Resource.Id.BottomLine);
			}

			/// <summary>
			/// BottomLine is visible only for the last hour row and hidden for every other hour
			/// row.
			/// </summary>
			public void Update(string hourString, bool isLastRow)
			{
				HourLabel.Text = hourString;
				BottomLine.Visibility = isLastRow ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public class AgendaDayBookingItemViewHolder : RecyclerView.ViewHolder
		{
			public TextView DescriptionLabel { get; private set; }
			public View AgendaDayBackground { get; private set; }

			public AgendaDayBookingItemViewHolder(View itemView) : base(itemView)
			{
				DescriptionLabel = itemView.FindViewById<TextView>(Resource.Id.DescriptionLabel);
				AgendaDayBackground = itemView.FindViewById<View>(Resource.Id.AgendaDayBackground);
			}

			/// <summary>
			/// The background view is hidden for the NFC user's own bookings and shown for all
			/// other bookings.
			/// </summary>
			public void Update(string description, bool isNfcUserBooking)
			{
				DescriptionLabel.Text = description;
				AgendaDayBackground.Visibility = isNfcUserBooking ? ViewStates.Gone : ViewStates.Visible;
			}
		}
		#endregion

		#region Constants
		/// <summary>
		/// View type values returned by GetItemViewType and switched on in OnCreateViewHolder and
		/// OnBindViewHolder.
		/// </summary>
		public const int TypeNowItem = 1;
		public const int TypeHourItem = 2;
		public const int TypeBookingItem = 3;

		private const int NowPosition = 0;

		/// <summary>
		/// Midnight anchor that turns an hour TimeSpan into a DateTime so it can be formatted with
		/// a time pattern, e.g. 13 hours gives 13:00 on this date.
		/// </summary>
		private static readonly DateTime BaseDate = new DateTime(2019, 1, 1, 0, 0, 0, DateTimeKind.Local);
		#endregion

		#region Fields
		private string _hourFormatString;

		private object[] _items = System.Array.Empty<object>();
		/// <summary>
		/// Both segments start empty, so HoursCount and BookingsCount are 0 before the first
		/// Update.
		/// </summary>
		private IList<object> _hours = new ArraySegment<object>();
		private IList<object> _bookings = new ArraySegment<object>();
		#endregion

		#region Properties
		public int HoursCount => _hours.Count;
		public int BookingsCount => _bookings.Count;
		public override int ItemCount => _items.Length;
		#endregion

		#region Methods
		/// <summary>
		/// With 3 hours, position 0 is the now row, positions 1 to 3 are hour rows and position 4
		/// onward are bookings.
		/// </summary>
		public override int GetItemViewType(int position)
		{
			if (position == NowPosition)
			{
				return TypeNowItem;
			}
			else if(position <= _hours.Count)
			{
				return TypeHourItem;
			}
			else
			{
				return TypeBookingItem;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			switch (holder.ItemViewType)
			{
				case TypeNowItem:
					break;
				case TypeHourItem:
					// Subtracting 1 skips the now row, so position 1 binds hour index 0.
					this.BindAgendaDayHourItemViewHolder(holder, position - 1);
					break;
				default:
					// With 3 hours, position 4 becomes booking index 0.
					this.BindAgendaDayBookingItemViewHolder(holder, position - _hours.Count - 1);
					break;
			}
		}

		private void BindAgendaDayHourItemViewHolder(RecyclerView.ViewHolder holder, int hourIndex)
		{
			var viewHolder = (AgendaDayHourItemViewHolder)holder;
			var hour = GetHourAt(hourIndex);

			// An hour of 9 hours is added to the anchor and formatted with the trimmed pattern;
			// only the last hour index shows the bottom line.
			viewHolder.Update(BaseDate.Add(hour).ToString(_hourFormatString), hourIndex == _hours.Count - 1);
		}

		private void BindAgendaDayBookingItemViewHolder(RecyclerView.ViewHolder holder, int bookingIndex)
		{
			var viewHolder = (AgendaDayBookingItemViewHolder)holder;
			var booking = GetBookingAt(bookingIndex);

			var description = StringFormatter.GetDisplayTimeForBooking(booking.StartTime, booking.EndTime);
			if (booking.IsNfcUserBooking)
			{
				description = description + Environment.NewLine + Strings.AgendaDayView_YourBooking;
			}

			viewHolder.Update(description, booking.IsNfcUserBooking);
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			switch (viewType)
			{
				case TypeNowItem:
					View v1 = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.AgendaDayNowItem, parent, false);
					return new AgendaDayNowItemViewHolder(v1);
				case TypeHourItem:
					View v2 = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.AgendaDayHourItem, parent, false);
					return new AgendaDayHourItemViewHolder(v2);
				default:
					View v3 = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.AgendaDayBookingItem, parent, false);
					return new AgendaDayBookingItemViewHolder(v3);
			}
		}

		/// <summary>
		/// Returns null before any Update; slot 0 holds either null or a boxed TimeSpan, so the
		/// nullable cast works in both cases.
		/// </summary>
		public TimeSpan? GetNow()
		{
			if (_items.Length == 0)
				return null;

			return (TimeSpan?)_items[0];
		}

		public TimeSpan GetHourAt(int index)
		{
			var hour = (TimeSpan)_hours[index];
			return hour;
		}

		public AgendaBookingModel GetBookingAt(int index)
		{
			var booking = (AgendaBookingModel)_bookings[index];
			return booking;
		}

		public int GetPositionForNow()
		{
			return NowPosition;
		}

		/// <summary>
		/// Inverse of the offset used in OnBindViewHolder: hour index 0 sits at position 1.
		/// </summary>
		public int GetPositionForHourIndex(int hourIndex)
		{
			return hourIndex + 1;
		}

		public int GetPositionForBookingIndex(int bookingIndex)
		{
			return bookingIndex + _hours.Count + 1;
		}

		public void Update(int startHour, int endHour, TimeSpan? now, AgendaBookingModel[] bookings)
		{
			// Keeps only h, H (through IgnoreCase), t, slash and spaces from the culture's short
			// time pattern, dropping minutes and separators: "h:mm tt" becomes "h tt" and "HH:mm"
			// becomes "HH".
			_hourFormatString = Regex.Replace(
				System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern,
				@"[^ht/" + " " + "]",
				"",
				RegexOptions.IgnoreCase
			);

			bookings = bookings ?? System.Array.Empty<AgendaBookingModel>();

			// An end before the start gives zero hour rows instead of a negative array size.
			int hoursCount = Math.Max(endHour - startHour, 0);
            int count = 0;
			// One slot for now plus hours plus bookings; start 8, end 18 and 2 bookings give 1 +
			// 10 + 2 = 13 items.
			_items = new object[1 + hoursCount + bookings.Length];

            _items[count++] = now;
			// The segment is created before the loop fills it, because it views the same array and
			// later writes show through.
			_hours = new ArraySegment<object>(_items, count, hoursCount);
            for (int hour = startHour; hour < endHour; hour++)
			{
				_items[count++] = TimeSpan.FromHours(hour);
			}
			_bookings = new ArraySegment<object>(_items, count, bookings.Length);
			for (int i = 0; i < bookings.Length; i++)
			{
				_items[count++] = bookings[i];
			}

			// A full refresh is needed because the row counts and kinds may all have changed.
			NotifyDataSetChanged();
		}

		public void UpdateNow(TimeSpan? now)
		{
			if (_items.Length == 0)
				return;

			// Only slot 0 changes, so only row 0 is rebound.
			_items[0] = now;
			NotifyItemChanged(0);
		}
		#endregion
	}
}
