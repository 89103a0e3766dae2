/*
 * Renders TimeSpinner as an inflated layout of NumberPickers for hours, minutes and, in 12-hour
 * cultures, AM/PM. Each label array pairs a display string with its numeric value, so a picker's
 * Value is an index into _hours or _minutes. UpdateTime pushes Element.Time into the pickers, and
 * OnPickerValueChanged combines the selected indices back into a TimeSpan written to the element
 * through SetValueFromRenderer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidX.Core.Content;
using DalnoZa.Android.Extensions;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Graphics;
using DalnoZa.Android.Controls;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Controls.TimeSpinner), typeof(DalnoZa.Android.Renderers.TimeSpinnerRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class TimeSpinnerRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<TimeSpinner, global::Android.Views.View>
	{
		/// <summary>
		/// Used when the element's MinuteInterval is 0, which keeps the modulo test in
		/// BuildMinuteLabels from dividing by zero.
		/// </summary>
		private const int DefaultMinuteInterval = 15;
		private bool _isDisposed;
		private Tuple<string, int>[] _hours;
		private Tuple<string, int>[] _minutes;
		private string[] _amPm;
		/// <summary>
		/// Raised while UpdateTime sets picker values, so those changes are not written back to the
		/// element as if the user had made them.
		/// </summary>
		private bool _ignorePickerValueChanges;
		private NumberPicker _minutesPicker;
		private NumberPicker _hoursPicker;
		private NumberPicker _amPmPicker;

		public TimeSpinnerRenderer(Context context)
			: base(context)
		{
			AutoPackage = false;
		}

		private Xamarin.Forms.IElementController ElementController => Element;

		protected override void Dispose(bool disposing)
		{
			// Runs once and detaches the shared ValueChanged handler from each picker that was
			// created.
			if (disposing && !_isDisposed)
			{
				_isDisposed = true;

				if (_hoursPicker != null)
				{
					_hoursPicker.ValueChanged -= OnPickerValueChanged;
					_hoursPicker = null;
				}

				if (_minutesPicker != null)
				{
					_minutesPicker.ValueChanged -= OnPickerValueChanged;
					_minutesPicker = null;
				}

				if (_amPmPicker != null)
				{
					_amPmPicker.ValueChanged -= OnPickerValueChanged;
					_amPmPicker = null;
				}
			}

			base.Dispose(disposing);
		}

		protected override global::Android.Views.View CreateNativeControl()
		{
			var transparent = global::Android.Graphics.Color.Transparent;

			var element = Element;

			var inflater = LayoutInflater.From(Context);

			var root = inflater.Inflate(Resource.Layout.TimeSpinner, null);

			_hoursPicker = root.FindViewById<NumberPicker>(Resource.Id.hoursPicker);

			_hoursPicker.SetDividerColor(transparent);

			_hoursPicker.WrapSelectorWheel = true;
			BuildHourLabels();

			_hoursPicker.ValueChanged += OnPickerValueChanged;

			var colon = root.FindViewById<TextView>(Resource.Id.colon);

			// In a .NET custom format, ":" is the culture's time separator, and the % lets it
			// stand alone as a format string.
			var separator = DateTime.Now.ToString("%:");
			colon.Text = separator;

			_minutesPicker = root.FindViewById<NumberPicker>(Resource.Id.minutesPicker);

			_minutesPicker.SetDividerColor(transparent);

			_minutesPicker.WrapSelectorWheel = true;
			BuildMinuteLabels();

			_minutesPicker.ValueChanged += OnPickerValueChanged;

			var is24Hour = DateTimeExtensions.Is24Hour;

			_amPmPicker = root.FindViewById<NumberPicker>(Resource.Id.amPmPicker);

			// In 24-hour cultures the AM/PM picker is hidden and never subscribed, and the hour
			// picker alone holds all 24 hours.
			if (is24Hour)
			{
				_amPmPicker.Visibility = ViewStates.Gone;
			}
			else
			{
				BuildAmPmLabels();

				_amPmPicker.SetDividerColor(transparent);

				_amPmPicker.MinValue = 0;
				_amPmPicker.MaxValue = _amPm.Length - 1;
				_amPmPicker.SetDisplayedValues(_amPm);

				_amPmPicker.WrapSelectorWheel = false;

				_amPmPicker.ValueChanged += OnPickerValueChanged;
			}

			var topLine = root.FindViewById(Resource.Id.topLine);

			// One density-independent unit converted to pixels, used as the border thickness of
			// the top line.
			var thickness = (int) this.Context.ToPixels(1);
			var color = new global::Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.bluish));
			topLine.Background = new TopBottomBorderDrawable(color, thickness);

			return root;
		}

		private void OnPickerValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
		{
			if (_ignorePickerValueChanges)
				return;

			int selectedHourIndex = _hoursPicker.Value;
			// Item2 is the hour value for the chosen index. Example: in 12-hour mode, index 3 with
			// PM selected gives 3 + 12 = 15; in 24-hour mode the picker is hidden, so no 12 is
			// added.
			int selectedHour12Based = _hours[selectedHourIndex].Item2;

			var isAfter12 = _amPmPicker.Visibility == ViewStates.Visible && _amPmPicker.Value == 1;

			var selectedHour24Based = selectedHour12Based + (isAfter12 ? 12 : 0);

			int selectedMinuteIndex = _minutesPicker.Value;
			int selectedMinute = _minutes[selectedMinuteIndex].Item2;

			var time = new TimeSpan(selectedHour24Based, selectedMinute, 0);
			ElementController.SetValueFromRenderer(TimeSpinner.TimeProperty, time);
		}

		protected override void OnElementChanged(ElementChangedEventArgs<TimeSpinner> e)
		{
			if (e.NewElement != null)
			{
				// The native view is built only once, and a later element reuses the existing
				// pickers.
				if (Control == null)
				{
					global::Android.Views.View view = CreateNativeControl();
					SetNativeControl(view);
				}

				UpdateTime();
			}

			base.OnElementChanged(e);
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e.PropertyName == TimeSpinner.TimeProperty.PropertyName)
			{
				UpdateTime();
			}
			else if (e.PropertyName == TimeSpinner.MinuteIntervalProperty.PropertyName)
			{
				BuildMinuteLabels();
				UpdateTime();
			}
		}

		private void BuildHourLabels()
		{
			var dateTimeInfo = CultureInfo.CurrentUICulture.DateTimeFormat;

			var today = DateTime.Today;

			if (DateTimeExtensions.Is24Hour)
			{
				// The culture's short time pattern decides zero padding, for example "HH" gives
				// "07" where "%H" gives "7".
				var hourFormat = dateTimeInfo.ShortTimePattern.Contains("HH") ? "HH" : "%H";

				_hours = Enumerable.Range(0, 24)
					.Select(i => new Tuple<string, int>(today.AddHours(i).ToString(hourFormat), i))
					.ToArray();
			}
			else
			{
				var hourFormat = dateTimeInfo.ShortTimePattern.Contains("hh") ? "hh" : "%h";

				// Indices 0 to 11 are labelled from hours 12 to 23, so with "%h" index 0 shows
				// "12" and index 1 shows "1", while Item2 stays 0 to 11.
				_hours = Enumerable.Range(0, 12)
					.Select(i => new Tuple<string, int>(today.AddHours(i + 12).ToString(hourFormat), i))
					.ToArray();
			}

			_hoursPicker.MinValue = 0;
			_hoursPicker.MaxValue = _hours.Length - 1;
			_hoursPicker.SetDisplayedValues(_hours.Select(h => " " + h.Item1 + " ").ToArray());
		}

		private void BuildMinuteLabels()
		{
			var dateTimeInfo = CultureInfo.CurrentUICulture.DateTimeFormat;

			var minuteFormat = dateTimeInfo.ShortTimePattern.Contains("mm") ? "mm" : "%m";            

			var now = DateTime.Today;
			//Set the DefaultMinuteInterval if TimeSpinner.MinuteInterval == 0.
			int minuteInterval = Element.MinuteInterval != 0 ? Element.MinuteInterval : DefaultMinuteInterval;

			// Example: an interval of 15 keeps minutes 0, 15, 30 and 45; an interval of 7 keeps 0,
			// 7 and so on up to 56, nine entries.
			var values = new List<Tuple<string, int>>();
			for (int i = 0; i < 60; ++i)
			{
				if (i % minuteInterval == 0)
				{
					string minute = now.AddMinutes(i).ToString(minuteFormat);
					values.Add(new Tuple<string, int>(minute, i));
				}
			}

			_minutes = values.ToArray();

			// The old labels are cleared first, so the picker never holds a label array shorter
			// than its new range while the bounds change.
			_minutesPicker.SetDisplayedValues(null);
			_minutesPicker.MinValue = 0;
			_minutesPicker.MaxValue = _minutes.Length - 1;
			_minutesPicker.SetDisplayedValues(_minutes.Select(h => h.Item1).ToArray());

		}

		private void BuildAmPmLabels()
		{
			var dateTimeInfo = CultureInfo.CurrentUICulture.DateTimeFormat;

			var today = DateTime.Today;

			var pmAmFormat = dateTimeInfo.ShortTimePattern.Contains("tt") ? "tt" : "%t";

			// Midnight formats to the AM designator and 13:00 to the PM designator, so index 0 is
			// AM and 1 is PM.
			_amPm = new[] { today.ToString(pmAmFormat), today.AddHours(13).ToString(pmAmFormat) };
		}

		private void UpdateTime()
		{
			_ignorePickerValueChanges = true;

			try
			{
				var time = Element.Time ?? TimeSpan.Zero;

				// With 12 hour entries, 15:00 maps to index 3 and the AM/PM picker below shows PM;
				// with 24 entries the hour is used as it is.
				var hour = time.Hours < _hours.Length ? time.Hours : time.Hours - 12;
				if (hour != _hoursPicker.Value)
					_hoursPicker.Value = hour;

				// A minute that is not a multiple of the interval is not in the list and falls
				// back to the first entry.
				var minute = Array.FindIndex(_minutes, m => m.Item2 == time.Minutes);

				if (minute == -1)
					minute = 0;


				if (minute != _minutesPicker.Value)
					_minutesPicker.Value = minute;

				if (_amPmPicker.Visibility == ViewStates.Visible)
				{
					var amPm = time.Hours < 12 ? 0 : 1;

					if (amPm != _amPmPicker.Value)
						_amPmPicker.Value = amPm;
				}
			}
			finally
			{
				_ignorePickerValueChanges = false;
			}
		}
	}
}
