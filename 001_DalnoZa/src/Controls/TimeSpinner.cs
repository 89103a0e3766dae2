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
            BindableProperty.Create(nameof(Time), typeof(TimeSpan?), typeof(TimeSpinner), null, BindingMode.TwoWay);

        public static readonly BindableProperty MinuteIntervalProperty =
            BindableProperty.Create(nameof(MinuteInterval), typeof(int), typeof(TimeSpinner), 0);

        /// <summary>
        /// The caption lines shown with the wheel.
        /// </summary>
        public string[] Labels { get; set; }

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
