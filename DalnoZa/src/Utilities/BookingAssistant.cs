using System;
using System.Linq;
using DalnoZa.Controls;
using DalnoZa.Data;
using DalnoZa.Data.Sql;

namespace DalnoZa.Utilities
{
	public static class BookingAssistant
	{
		public static readonly TimeSpan WorkDayStart = TimeSpan.FromHours(9);
		public static readonly TimeSpan WorkDayEnd = TimeSpan.FromHours(18);
		/// <summary>
		/// This desk end hour is earlier than WorkDayEnd, despite its name.
		/// </summary>
		public static readonly TimeSpan WorkDayEndDeskExtendedHours = TimeSpan.FromHours(17);
		/// <summary>
		/// The ideal lengths are mutable shared state: each Suggest call with a non-negative
		/// setting overwrites them for all later callers.
		/// </summary>
		public static TimeSpan IdealRoomBookingLength = TimeSpan.FromHours(1);
		public static TimeSpan IdealDeskBookingLength = TimeSpan.FromHours(9);
		
		public static readonly TimeSpan RoundingUpBoundary = TimeSpan.FromMinutes(5);

		/// <summary>
		/// Finds the start time and length of the first gap between bookings that is at least slotMins long,
		/// not to exceed IdealRoomBookingLength
		///
		/// todayTime is null if the day isn't today. When set, it is rounded to a slot and is the base for suggesting start times for the time gap
		/// </summary>
		/// <param name="info">for start and end times to apply to bookings</param>
		/// <param name="bookings">pre-sorted today bookings; applies only to rooms and desks, not parking</param>
		/// <param name="todayTime">current time</param>
		/// <param name="slotMins">Minimum available time to allow booking, asset cannot regularly allow a booking for any amount lower than this</param>
		/// <param name="SuggestedRoomBookingLength">Sets the suggested booking length.
		///												0: Set IdealRoomBookingLength = TimeSpan.Zero;
		///												1-..: Set IdealRoomBookingLength = TimeSpan.FromMinutes(SuggestedRoomBookingLength);
		///												otherwise IdealRoomBookingLength is left unchanged
		/// </param>
		public static BookingSuggestion SuggestStartAndEndTimeForRoom(ServiceInfoDay info, AvailabilityBookingModel[] bookings, TimeSpan? todayTime, TimeSpan slotMins, int SuggestedRoomBookingLength)
		{	
			// Negative values keep whatever length an earlier call left.
			if (SuggestedRoomBookingLength > 0)
			{
				IdealRoomBookingLength = TimeSpan.FromMinutes(SuggestedRoomBookingLength);
			}
			else if (SuggestedRoomBookingLength == 0)
			{
				IdealRoomBookingLength = TimeSpan.Zero;
			}

			var suggestedStartTime = info.Start;

			// A later current time replaces the opening time and is snapped to a slot boundary;
			// e.g. at 10:07 with 15-minute slots it becomes 10:00.
			if (todayTime != null && todayTime > suggestedStartTime)
				suggestedStartTime = GetBoundedTodayTime(todayTime.Value, slotMins);

			var suggestedEndTime = info.End_MidnightSafe;

			int i = 0;
			var gapStart = suggestedStartTime;
			// With no bookings the gap runs to the closing time. End_MidnightSafe is used so that
			// a midnight close compares as the end of the day.
			var gapEnd = bookings.Length == i ? suggestedEndTime : bookings[i].StartTime;
			var first_gap = gapEnd.Subtract(gapStart);

			// Walks the sorted bookings until a gap of at least slotMins is found. A booking that
			// ended before the start time keeps gapStart at the start time, so past bookings never
			// pull the suggestion earlier.
			while (first_gap < slotMins && i < bookings.Length)
			{
				if (bookings[i].EndTime_MidnightSafe < suggestedStartTime)
					gapStart = suggestedStartTime;
				else
					gapStart = bookings[i].EndTime_MidnightSafe;

				i++;

				gapEnd = bookings.Length == i ? suggestedEndTime : bookings[i].StartTime;

				first_gap = gapEnd.Subtract(gapStart);
			}

			// Returns zero when no gap is long enough. Otherwise the length is the gap, capped at
			// the ideal length when the ideal is positive; a zero ideal uses the whole gap. For
			// example, a 3h gap with a 1h ideal gives 1h.
			var length = first_gap < slotMins ? TimeSpan.Zero : IdealRoomBookingLength > TimeSpan.Zero ? first_gap <= IdealRoomBookingLength ? first_gap : IdealRoomBookingLength : first_gap;

			if (length == TimeSpan.Zero)
				return null;

			return new BookingSuggestion { StartTime = gapStart, EndTime = GetEndTime(gapStart, length) };
		}

		/// <summary>
		/// Finds the start time and length of the first gap between bookings that is at least slotMins long,
		/// not to exceed IdealDeskBookingLength
		/// Takes into account the existing bookings and suggests times around them
		/// </summary>
		/// <param name="info">for start and end times to apply to bookings</param>
		/// <param name="bookings">pre-sorted today bookings; applies only to rooms and desks, not parking</param>
		/// <param name="todayTime">current time</param>
		/// <param name="slotMins">Minimum available time to allow booking, asset cannot regularly allow a booking for any amount lower than this</param>
		/// <param name="SuggestedDeskBookingLength">Sets the suggested booking length.
		///												0: Set IdealDeskBookingLength = TimeSpan.Zero;
		///												1-..: Set IdealDeskBookingLength = TimeSpan.FromMinutes(SuggestedDeskBookingLength);
		///												otherwise IdealDeskBookingLength is left unchanged
		/// </param>
		public static BookingSuggestion SuggestStartAndEndTimeForDeskOrParking(ServiceInfoDay info, AvailabilityBookingModel[] bookings, TimeSpan? todayTime, TimeSpan slotMins, int SuggestedDeskBookingLength)
		{
			// Only this method accepts null bookings; the room version would throw on them.
			if (bookings == null)
			{ 
				bookings = new AvailabilityBookingModel[] { };
			}

			// Negative values keep whatever length an earlier call left.
			if (SuggestedDeskBookingLength > 0)
			{
				IdealDeskBookingLength = TimeSpan.FromMinutes(SuggestedDeskBookingLength);
			}
			else if (SuggestedDeskBookingLength == 0)
			{
				IdealDeskBookingLength = TimeSpan.Zero;
			}

			TimeSpan suggestedStartTime = info.Start;

			if (todayTime != null && todayTime > suggestedStartTime)
				suggestedStartTime = GetBoundedTodayTime(todayTime.Value, slotMins);

			var suggestedEndTime = info.End_MidnightSafe;

			int i = 0;
			var gapStart = suggestedStartTime;
			var gapEnd = bookings.Length == i ? suggestedEndTime : bookings[i].StartTime;

			var first_gap = gapEnd.Subtract(gapStart);

			// Same gap search as for rooms; see SuggestStartAndEndTimeForRoom.
			while (first_gap < slotMins && i < bookings.Length)
			{
				if (bookings[i].EndTime_MidnightSafe < suggestedStartTime)
					gapStart = suggestedStartTime;
				else
					gapStart = bookings[i].EndTime_MidnightSafe;

				i++;

				gapEnd = bookings.Length == i ? suggestedEndTime : bookings[i].StartTime;

				first_gap = gapEnd.Subtract(gapStart);
			}

			var length = first_gap < slotMins ? TimeSpan.Zero : IdealDeskBookingLength > TimeSpan.Zero ? first_gap <= IdealDeskBookingLength ? first_gap : IdealDeskBookingLength : first_gap;

			if (length == TimeSpan.Zero)
				return null;

			return new BookingSuggestion { StartTime = gapStart, EndTime = GetEndTime(gapStart, length) };
		}

		/// <summary>
		/// An end that falls exactly at the end of the day is returned as zero, i.e. midnight.
		/// </summary>
		private static TimeSpan GetEndTime(TimeSpan startTime, TimeSpan duration)
		{
			var suggestedEndTime = startTime.Add(duration);
			if (suggestedEndTime == Constants.MidnightEnd)
				return TimeSpan.Zero;

			return suggestedEndTime;
		}

		/// <summary>
		/// Throws unless each StartTime is not earlier than the one before it; equal start times
		/// are allowed.
		/// </summary>
		private static void VerifyBookingsAreSorted(AvailabilityBookingModel[] bookings)
		{
			if (!bookings.Zip(bookings.Skip(1), (a, b) => b.StartTime >= a.StartTime).All(x => x))
				throw new ArgumentException("'bookings' must be sorted");
		}

		/// <summary>
		/// Rounds down to a slot boundary, unless the next boundary is at most 5 minutes away. For
		/// example, with 15-minute slots, 10:11 becomes 10:15 but 10:09 becomes 10:00. slotMins
		/// must be non-zero or the modulo throws.
		/// </summary>
		private static TimeSpan GetBoundedTodayTime(TimeSpan todayTime, TimeSpan slotMins)
		{
			var remainder = todayTime.Ticks % slotMins.Ticks;
			var intervalFloor = new TimeSpan(todayTime.Ticks - remainder);
			var intervalCeiling = intervalFloor + slotMins;

			if (todayTime.Add(RoundingUpBoundary) >= intervalCeiling)
				return intervalCeiling;

			return intervalFloor;
		}
	}
}
