using System;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// The hours of one day from StartTime to EndTime with its bookings and a marker at Now; the
    /// platform renderer draws it.
    /// </summary>
    public class AgendaDayView : View
    {
        public static readonly BindableProperty StartTimeProperty =
            BindableProperty.Create(nameof(StartTime), typeof(TimeSpan), typeof(AgendaDayView), TimeSpan.FromHours(9));

        public static readonly BindableProperty EndTimeProperty =
            BindableProperty.Create(nameof(EndTime), typeof(TimeSpan), typeof(AgendaDayView), TimeSpan.FromHours(18));

        public static readonly BindableProperty NowProperty =
            BindableProperty.Create(nameof(Now), typeof(TimeSpan?), typeof(AgendaDayView), null);

        public static readonly BindableProperty BookingsProperty =
            BindableProperty.Create(nameof(Bookings), typeof(AgendaBookingModel[]), typeof(AgendaDayView), null);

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
        /// An EndTime of 00:00 is read as the end of the day.
        /// </summary>
        public TimeSpan EndTime_MidnightSafe => EndTime == default(TimeSpan) ? Constants.MidnightEnd : EndTime;

        public TimeSpan? Now
        {
            get => (TimeSpan?)GetValue(NowProperty);
            set => SetValue(NowProperty, value);
        }

        public AgendaBookingModel[] Bookings
        {
            get => (AgendaBookingModel[])GetValue(BookingsProperty);
            set => SetValue(BookingsProperty, value);
        }
    }
}
