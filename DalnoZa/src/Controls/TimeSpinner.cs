using System;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A wheel for a time of day in steps of MinuteInterval minutes (0 leaves the platform's
    /// step); the platform renderer draws it and writes the chosen time back to Time.
    /// </summary>
    public class TimeSpinner : View
    {
        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(nameof(Time), typeof(TimeSpan?), typeof(TimeSpinner), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((TimeSpinner)b).OnPropertyChanged(nameof(CurrentTime)));

        public static readonly BindableProperty MinuteIntervalProperty =
            BindableProperty.Create(nameof(MinuteInterval), typeof(int), typeof(TimeSpinner), 0);

        /// <summary>
        /// The caption lines shown with the wheel.
        /// </summary>
        public string[] Labels { get; set; }

        /// <summary>
        /// The earliest and latest times the wheel offers.
        /// </summary>
        public static readonly BindableProperty MinTimeProperty =
            BindableProperty.Create(nameof(MinTime), typeof(TimeSpan), typeof(TimeSpinner), TimeSpan.Zero);

        public static readonly BindableProperty EndTimeProperty =
            BindableProperty.Create(nameof(EndTime), typeof(TimeSpan), typeof(TimeSpinner), TimeSpan.FromDays(1));

        public TimeSpan MinTime
        {
            get => (TimeSpan)GetValue(MinTimeProperty);
            set => SetValue(MinTimeProperty, value);
        }

        public TimeSpan EndTime
        {
            get => (TimeSpan)GetValue(EndTimeProperty);
            set => SetValue(EndTimeProperty, value);
        }

        /// <summary>
        /// The time the wheel shows now: Time, as the renderer writes it back.
        /// </summary>
        public TimeSpan? CurrentTime => Time;

        public TimeSpan? Time
        {
            get => (TimeSpan?)GetValue(TimeProperty);
            set => SetValue(TimeProperty, value);
        }

        public int MinuteInterval
        {
            get => (int)GetValue(MinuteIntervalProperty);
            set => SetValue(MinuteIntervalProperty, value);
        }
    }
}
