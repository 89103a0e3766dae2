/*
 * Carries the picker's settings as bindable properties and lays out or scrolls nothing itself.
 * SelectedDate binds two ways, so a day chosen in the strip and a day set from the bound source
 * both reach the other side. ScrollingDate only flows out, through its setter or SetScrollingDate.
 * All three dates default to DateTime.MinValue.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A sideways strip of the days from MinimumDate to MaximumDate, less DisabledDays; the
    /// platform renderer scrolls it, reports the day passing the centre as ScrollingDate and the
    /// day it settles on as SelectedDate.
    /// </summary>
    public class HorizontalDatePicker : View
    {
        public static readonly BindableProperty MinimumDateProperty =
            BindableProperty.Create(nameof(MinimumDate), typeof(DateTime), typeof(HorizontalDatePicker), DateTime.MinValue);

        public static readonly BindableProperty MaximumDateProperty =
            BindableProperty.Create(nameof(MaximumDate), typeof(DateTime), typeof(HorizontalDatePicker), DateTime.MinValue);

        public static readonly BindableProperty DisabledDaysProperty =
            BindableProperty.Create(nameof(DisabledDays), typeof(DayOfWeek[]), typeof(HorizontalDatePicker), null);

        /// <summary>
        /// Two-way by default, so a binding needs no Mode to carry the settled day back to its
        /// source.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime), typeof(HorizontalDatePicker), DateTime.MinValue, BindingMode.TwoWay);

        /// <summary>
        /// One way to source: values set here go to the bound property, and changes there never
        /// come back to the view.
        /// </summary>
        public static readonly BindableProperty ScrollingDateProperty =
            BindableProperty.Create(nameof(ScrollingDate), typeof(DateTime), typeof(HorizontalDatePicker), DateTime.MinValue, BindingMode.OneWayToSource);

        /// <summary>
        /// The size of each day cell, 52 by 52 by default. Neither size property has a change
        /// callback.
        /// </summary>
        public static readonly BindableProperty ItemWidthProperty =
            BindableProperty.Create(nameof(ItemWidth), typeof(int), typeof(HorizontalDatePicker), 52);

        public static readonly BindableProperty ItemHeightProperty =
            BindableProperty.Create(nameof(ItemHeight), typeof(int), typeof(HorizontalDatePicker), 52);

        public DateTime MinimumDate
        {
            get => (DateTime)GetValue(MinimumDateProperty);
            set => SetValue(MinimumDateProperty, value);
        }

        public DateTime MaximumDate
        {
            get => (DateTime)GetValue(MaximumDateProperty);
            set => SetValue(MaximumDateProperty, value);
        }

        public DayOfWeek[] DisabledDays
        {
            get => (DayOfWeek[])GetValue(DisabledDaysProperty);
            set => SetValue(DisabledDaysProperty, value);
        }

        public DateTime SelectedDate
        {
            get => (DateTime)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public DateTime ScrollingDate
        {
            get => (DateTime)GetValue(ScrollingDateProperty);
            set => SetValue(ScrollingDateProperty, value);
        }

        public int ItemWidth
        {
            get => (int)GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        public int ItemHeight
        {
            get => (int)GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        /// <summary>
        /// Same as the ScrollingDate setter, so the value reaches a OneWayToSource binding.
        /// </summary>
        public void SetScrollingDate(DateTime date)
        {
            ScrollingDate = date;
        }
    }
}
