/*
 * Builds a two-label cell once and refills it through Update, so one instance can show different
 * days in turn. Until Update runs, both labels are empty and Date is default(DateTime).
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// One day of a HorizontalDatePicker: the short day name over the day of the month, dimmed
    /// when the day cannot be chosen.
    /// </summary>
    public class HorizontalDatePickerItem : ContentView
    {
        private readonly Label _dayNameLabel;
        private readonly Label _dayLabel;

        public HorizontalDatePickerItem()
        {
            _dayNameLabel = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.Center };
            _dayLabel = new Label { FontSize = 18, HorizontalTextAlignment = TextAlignment.Center };
            // A dynamic resource, so the text colour follows later changes to that resource.
            _dayNameLabel.SetDynamicResource(Label.TextColorProperty, "HorizontalDatePickerTextColor");
            _dayLabel.SetDynamicResource(Label.TextColorProperty, "HorizontalDatePickerTextColor");

            Content = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center,
                Children = { _dayNameLabel, _dayLabel }
            };
        }

        public DateTime Date { get; private set; }

        public void Update(DateTime date, bool isEnabled)
        {
            Date = date;
            // "ddd" gives the current culture's abbreviated day name.
            _dayNameLabel.Text = date.ToString("ddd");
            _dayLabel.Text = date.Day.ToString();
            // Days that cannot be chosen stay visible but fade to 40%.
            Opacity = isEnabled ? 1 : 0.4;
        }
    }
}
