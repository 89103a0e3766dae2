/*
 * Shows a calendar dialog with one month per page and returns the chosen date as a task, or null
 * on cancel. Show stores the range, the default date and the disabled weekdays in fields. It then
 * builds a dialog whose horizontal RecyclerView holds one MonthView page per calendar month from
 * the minimum to the maximum date, and scrolling snaps one page at a time. Each MonthView is a
 * 7-column grid of day labels. A tap on an enabled day moves a shared highlight and writes the
 * date to the adapter's SelectedDate, which OK returns. Cancel or any other dismissal completes
 * with null, and Cleanup drops the adapter and the dialog.
 */
using System;
using Android.App;
using System.Threading.Tasks;
using AndroidX.RecyclerView.Widget;
using DalnoZa.Resources;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Views;
using DalnoZa.Services;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Graphics;
using DalnoZa.Android.Controls;
using DalnoZa.Android.Utilities;
using Application = Xamarin.Forms.Application;
using Button = Android.Widget.Button;
using Color = Android.Graphics.Color;
using View = Android.Views.View;

namespace DalnoZa.Android.Services
{
    public class DatePickerDialogService : IDatePickerDialogService
    {
        /// <summary>
        /// Records a view every time the dialog is shown.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Range and default date from the latest Show call; CreateDialogView reads them to build
        /// the adapter and to choose the first visible page.
        /// </summary>
        private DateTime _minimumDate;
        private DateTime _defaultDate;
        private DateTime _maximumDate;
        private AlertDialog _dialog;
        /// <summary>
        /// Holds the current selection; OnOk reads it and Cleanup sets it to null.
        /// </summary>
        private DatePickerAdapter _adapter;
        private HashSet<DayOfWeek> _disabledDays;
        private TaskCompletionSource<DateTime?> _taskCompletionSource;

        public DatePickerDialogService(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public Task<DateTime?> Show(DateTime minimumDate, DateTime defaultDate, DateTime maximumDate, DayOfWeek[] disabledDays = null)
        {
            _analyticsService.TrackView("DatePickerDialog");

            _taskCompletionSource = new TaskCompletionSource<DateTime?>();

            _minimumDate = minimumDate;
            _defaultDate = defaultDate;
            _maximumDate = maximumDate;
            // A null array becomes an empty set, so every weekday can be selected.
            _disabledDays = new HashSet<DayOfWeek>(disabledDays ?? Array.Empty<DayOfWeek>());

            _dialog = CreateDialog();
            // Dismissing with back or a tap outside completes the task with null through OnCancel.
            _dialog.DismissEvent += OnCancel;
            _dialog.Show();

            return _taskCompletionSource.Task;
        }

        private AlertDialog CreateDialog()
        {
            Activity context = GetContext();
            AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.AppAlertDialogTheme);

            View view = CreateDialogView(context);
            builder.SetView(view);

            AlertDialog dialog = builder.Create();
            return dialog;
        }

        private View CreateDialogView(Context context)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View dialog = inflater.Inflate(Resource.Layout.DatePickerDialog, null);

            var layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
            // The adapter starts with the default date selected, so pressing OK without tapping a
            // day returns the default.
            _adapter = new DatePickerAdapter(_minimumDate, _maximumDate, _defaultDate, _disabledDays);

            var recyclerView = dialog.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            recyclerView.HasFixedSize = true;
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetAdapter(_adapter);

            // The snap helper makes scrolling stop on whole pages, one month at a time.
            PagerSnapHelper snapHelper = new PagerSnapHelper();
            snapHelper.AttachToRecyclerView(recyclerView);

            var color = ((Xamarin.Forms.Color)Application.Current.Resources["DateDialogAccentColor"]).ToAndroid();

            var okButton = dialog.FindViewById<Button>(Resource.Id.okButton);
            okButton.Text = Strings.Dialog_OkButton;
            okButton.SetTextColor(color);
            okButton.Click += OnOk;

            var cancelButton = dialog.FindViewById<Button>(Resource.Id.cancelButton);
            cancelButton.Text = Strings.Dialog_CancelButton;
            cancelButton.SetTextColor(color);
            cancelButton.Click += OnCancel;

            // Scroll to the current month 
            int currentPosition = (_defaultDate.Year * 12 + _defaultDate.Month) - (_minimumDate.Year * 12 + _minimumDate.Month);
            // The position is the distance in months from the minimum. A minimum in March and a
            // default in May of the same year give 2. A minimum in November and a default in the
            // following February give (12·(Y+1)+2) − (12·Y+11) = 3. Position 0 is already on
            // screen.
            if (currentPosition != 0)
                layoutManager.ScrollToPosition(currentPosition);

            return dialog;
        }

        private Activity GetContext()
        {
            // Returns null when the Forms context is not an Activity.
            return Forms.Context as Activity;
        }

        /// <summary>
        /// Cleanup unhooks DismissEvent before dismissing, so OnCancel does not fire a second time
        /// and call SetResult on a completed task.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            // Null tells the caller the dialog was cancelled.
            _taskCompletionSource?.SetResult(null);
            Cleanup();
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Returns the adapter's SelectedDate, which starts as the default date and follows
            // each tap; the ?. yields null if the adapter has already been dropped.
            _taskCompletionSource?.SetResult(_adapter?.SelectedDate);
            Cleanup();
        }

        private void Cleanup()
        {
            // With the adapter gone, a later OnOk returns null instead of a date.
            _adapter = null;

            if (_dialog == null)
                return;

            _dialog.DismissEvent -= OnCancel;
            _dialog.Dismiss();
            _dialog.Dispose();
            _dialog = null;
        }

        /// <summary>
        /// Supplies one page per calendar month between the minimum and maximum dates and owns
        /// SelectedDate. Every MonthView writes into SelectedDate through the OnSelectedDateChanged
        /// callback and reads it back when its page is attached.
        /// </summary>
        public class DatePickerAdapter : RecyclerView.Adapter
        {
            private readonly DateTime _firstMonth;
            private readonly DateTime _minimumDate;
            private readonly DateTime _maximumDate;
            private readonly HashSet<DayOfWeek> _disabledDays;
            private readonly int _monthsCount;

            public DateTime SelectedDate { get; private set; }

            public override int ItemCount => _monthsCount;

            public DatePickerAdapter(DateTime minimumDate, DateTime maximumDate, DateTime selectedDate, HashSet<DayOfWeek> disabledDays)
            {
                _minimumDate = minimumDate;
                _maximumDate = maximumDate;
                _disabledDays = disabledDays;
                SelectedDate = selectedDate;

                // Pages are counted from the first day of the minimum's month, so page p shows
                // _firstMonth.AddMonths(p).
                _firstMonth = new DateTime(minimumDate.Year, minimumDate.Month, 1);
                // Inclusive count of months: a minimum in November and a maximum in the following
                // February give (12·(Y+1)+2) − (12·Y+11) + 1 = 4 pages.
                _monthsCount = maximumDate.Year * 12 + maximumDate.Month - (minimumDate.Year * 12 + minimumDate.Month) + 1;
            }

            /// <summary>
            /// Binding a recycled page redraws the whole month with the adapter's current
            /// selection.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                ((MonthViewHolder)holder).Update(_minimumDate, SelectedDate, _firstMonth.AddMonths(position), _maximumDate);
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each page gets the shared disabled-day set and a callback into this adapter, so
                // a tap on any page updates the single SelectedDate.
                var view = new MonthView(parent.Context, _disabledDays, OnSelectedDateChanged);

                return new MonthViewHolder(view);
            }

            /// <summary>
            /// A page bound earlier can still show an older selection if the user has since tapped
            /// a day on another page. Sending SelectedDate again on attach moves or hides that
            /// page's highlight to match.
            /// </summary>
            public override void OnViewAttachedToWindow(Java.Lang.Object holder)
            {
                base.OnViewAttachedToWindow(holder);

                var monthViewHolder = (MonthViewHolder)holder;
                var monthView = (MonthView)monthViewHolder.ItemView;

                monthView.UpdateSelectedDate(SelectedDate);
            }

            private void OnSelectedDateChanged(DateTime selectedDate)
            {
                SelectedDate = selectedDate;
            }

            /// <summary>
            /// Lays out one month as a GridLayout of 7 columns and 8 rows. Row 0 holds the month
            /// name across all columns, row 1 the weekday names from Monday to Sunday, and rows 2
            /// to 7 the dates. SelectedLabel is an overlay that moves onto the selected cell. Each
            /// date label's Tag is day − 1 when the day can be selected and −1 otherwise, and both
            /// OnClick and the day lookup depend on this.
            /// </summary>
            public class MonthView : GridLayout, View.IOnClickListener
            {
                private readonly HashSet<DayOfWeek> _disabledDays;
                private readonly Action<DateTime> _selectedDateChanged;
                /// <summary>
                /// These colors come from Xamarin.Forms resources and need Color values under their
                /// keys.
                /// </summary>
                private readonly Color _enabledColor;
                private readonly Color _disabledColor;
                private readonly Color _selectedColor;

                /// <summary>
                /// The sizes below are in dp and are converted to pixels once, in the constructor.
                /// The 28 dp selection is smaller than the 32 dp cell, so the overlay sits inside
                /// the cell.
                /// </summary>
                private const int CellWidthHeight = 32;
                private readonly int _cellWidthHeightPx;

                private const int SelectionWidthHeight = 28;
                private readonly int _selectionWidthHeightPx;

                private const int LeftRightMargin = 10;
                private readonly int _leftRightMarginPx;

                private const int TopMargin = 10;
                private readonly int _topMarginPx;

                /// <summary>
                /// First day of the month on show, set by Update; OnClick adds a label's Tag to it
                /// as a number of days.
                /// </summary>
                private DateTime _monthDate;

                /// <summary>
                /// The selection this page last knew of; a tap on this same day is ignored.
                /// </summary>
                private DateTime _selectedDate;

                public TextView MonthLabel { get; private set; }

                public TextView[] Days { get; private set; }

                public TextView[][] Weeks { get; private set; }

                public TextView SelectedLabel { get; private set; }

                /// <summary>
                /// Constructor the Xamarin.Android runtime uses to wrap an existing Java instance;
                /// it creates no child views.
                /// </summary>
                protected MonthView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                public MonthView(Context context, HashSet<DayOfWeek> disabledDays, Action<DateTime> selectedDateChanged) : base(context)
                {
                    ColumnCount = 7;
                    RowCount = 8;

                    _disabledDays = disabledDays;
                    _selectedDateChanged = selectedDateChanged;

                    // ToPixels converts dp to pixels, and the cast drops any fraction.
                    _topMarginPx = (int)context.ToPixels(TopMargin);
                    _leftRightMarginPx = (int)context.ToPixels(LeftRightMargin);
                    _cellWidthHeightPx = (int)context.ToPixels(CellWidthHeight);
                    _selectionWidthHeightPx = (int)context.ToPixels(SelectionWidthHeight);

                    this.SetPadding(_leftRightMarginPx, _topMarginPx, _leftRightMarginPx, 0);

                    var resources = Application.Current.Resources;

                    _enabledColor = ((Xamarin.Forms.Color)resources["NightRider"]).ToAndroid();
                    _disabledColor = ((Xamarin.Forms.Color)resources["DarkGray"]).ToAndroid();
                    _selectedColor = ((Xamarin.Forms.Color)resources["DateDialogAccentColor"]).ToAndroid();

                    MonthLabel = CreateMonthLabel();

                    Days = CreateDayLabels();

                    Weeks = new TextView[6][];
                    Weeks[0] = CreateDateLabels(2, 7);
                    Weeks[1] = CreateDateLabels(3, 7);
                    Weeks[2] = CreateDateLabels(4, 7);
                    Weeks[3] = CreateDateLabels(5, 7);
                    Weeks[4] = CreateDateLabels(6, 7);
                    // The sixth date row needs only two cells. In a 31-day month that starts on
                    // Sunday, the first date sits in column 6, so the last date is cell 6 + 30 =
                    // 36, which is row 36 / 7 = 5, column 36 % 7 = 1.
                    Weeks[5] = CreateDateLabels(7, 2);

                    // It is added last, so the overlay is drawn above the date labels.
                    SelectedLabel = CreateSelectedLabel();


                    this.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                }

                private TextView CreateMonthLabel()
                {
                    // The column spec starts at column 0 and spans all 7 columns.
                    var label = new TextView(Context)
                    {
                        LayoutParameters = new GridLayout.LayoutParams(GridLayout.InvokeSpec(0, GridLayout.Fill, 1.0f), GridLayout.InvokeSpec(0, 7, GridLayout.Fill)) { Height = _cellWidthHeightPx }
                    };
                    label.SetTypeface(TypefaceManager.Heavy.Value, TypefaceStyle.Normal);
                    label.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 15f);
                    label.Gravity = GravityFlags.Center;
                    label.SetTextColor(_enabledColor);
                    AddView(label);
                    return label;
                }

                private TextView[] CreateDayLabels()
                {
                    var formatInfo = CultureInfo.CurrentUICulture.DateTimeFormat;

                    return new TextView[7]
                    {
                        CreateDayLabel(DayOfWeek.Monday, formatInfo, 0),
                        CreateDayLabel(DayOfWeek.Tuesday, formatInfo, 1),
                        CreateDayLabel(DayOfWeek.Wednesday, formatInfo, 2),
                        CreateDayLabel(DayOfWeek.Thursday, formatInfo, 3),
                        CreateDayLabel(DayOfWeek.Friday, formatInfo, 4),
                        CreateDayLabel(DayOfWeek.Saturday, formatInfo, 5),
                        CreateDayLabel(DayOfWeek.Sunday, formatInfo, 6)
                    };
                }

                private TextView CreateDayLabel(DayOfWeek dayOfWeek, DateTimeFormatInfo formatInfo, int column)
                {
                    var label = new TextView(Context)
                    {
                        LayoutParameters = new GridLayout.LayoutParams(GridLayout.InvokeSpec(1, GridLayout.Fill, 1.0f), GridLayout.InvokeSpec(column, GridLayout.Fill, 1.0f)) { Height = _cellWidthHeightPx }
                    };
                    label.SetTypeface(TypefaceManager.Regular.Value, TypefaceStyle.Normal);
                    label.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 15f);
                    label.Gravity = GravityFlags.Center;
                    // ShortestDayNames is indexed by DayOfWeek, where Sunday is 0. Indexing by the
                    // enum instead of the column keeps Sunday in column 6 with its own name.
                    label.Text = formatInfo.ShortestDayNames[(int)dayOfWeek];
                    // A disabled weekday gets a grey header as well as grey dates.
                    label.SetTextColor(_disabledDays.Contains(dayOfWeek) ? _disabledColor : _enabledColor);
                    AddView(label);
                    return label;
                }

                private TextView[] CreateDateLabels(int row, int count)
                {
                    var dateLabels = new TextView[count];
                    for (int i = 0; i < count; i++)
                    {
                        dateLabels[i] = CreateDateLabel(row, i);
                    }
                    return dateLabels;
                }

                private TextView CreateDateLabel(int row, int column)
                {
                    var label = new TextView(Context)
                    {
                        LayoutParameters = new GridLayout.LayoutParams(GridLayout.InvokeSpec(row, GridLayout.Fill, 1.0f), GridLayout.InvokeSpec(column, GridLayout.Fill, 1.0f)) { Height = _cellWidthHeightPx }
                    };
                    label.SetTypeface(TypefaceManager.Regular.Value, TypefaceStyle.Normal);
                    label.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 15f);
                    label.Gravity = GravityFlags.Center;
                    label.SetTextColor(_enabledColor);
                    // Every date label uses this view as its click listener, and OnClick turns the
                    // label back into a date through its Tag.
                    label.SetOnClickListener(this);
                    AddView(label);
                    return label;
                }

                private TextView CreateSelectedLabel()
                {
                    // The overlay starts in cell 0,0 with no set size; HighlightDate replaces
                    // these layout parameters when it moves the overlay onto a date.
                    var label = new TextView(Context)
                    {
                        LayoutParameters = new GridLayout.LayoutParams(GridLayout.InvokeSpec(0), GridLayout.InvokeSpec(0))
                    };
                    label.SetTypeface(TypefaceManager.Regular.Value, TypefaceStyle.Normal);
                    label.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 15f);
                    label.Gravity = GravityFlags.Center;
                    label.SetTextColor(Color.White);
                    var background = new GradientDrawable();
                    background.SetColor(_selectedColor);
                    background.SetCornerRadius(Context.ToPixels(4));
                    label.SetBackground(background);
                    AddView(label);
                    return label;
                }

                /// <summary>
                /// Expects monthDate to be the first day of a month, as the adapter passes it.
                /// </summary>
                public void Update(DateTime minimumDate, DateTime selectedDate, DateTime monthDate, DateTime maximumDate)
                {
                    _monthDate = monthDate;
                    _selectedDate = selectedDate;

                    MonthLabel.Text = monthDate.ToString("MMMM yyyy");
                    // The overlay is shown only when the selection falls inside this month;
                    // UpdateWeek then moves it onto the matching label.
                    SelectedLabel.Visibility = selectedDate < monthDate || selectedDate >= monthDate.AddMonths(1) ? ViewStates.Gone : ViewStates.Visible;

                    DateTime weekDate = monthDate;
                    // Converts the weekday to a Monday-first column. Monday (1) gives 0 and
                    // Wednesday (3) gives 2, while Sunday (0) gives −1 and is remapped to 6.
                    int weekStartOffset = (int)monthDate.DayOfWeek - 1;
                    if (weekStartOffset == -1)
                        weekStartOffset = 6;

                    // Steps back to the Monday on or before the first. For a month that starts on
                    // Wednesday, the first row begins two days earlier, and UpdateWeek hides those
                    // two days of the previous month.
                    if (weekStartOffset != 0)
                        weekDate = weekDate.AddDays(-1 * weekStartOffset);

                    // Rows start 7 days apart; days after the month's end are hidden the same way.
                    UpdateWeek(Weeks[0], minimumDate, selectedDate, monthDate, maximumDate, weekDate);
                    UpdateWeek(Weeks[1], minimumDate, selectedDate, monthDate, maximumDate, weekDate.AddDays(7));
                    UpdateWeek(Weeks[2], minimumDate, selectedDate, monthDate, maximumDate, weekDate.AddDays(14));
                    UpdateWeek(Weeks[3], minimumDate, selectedDate, monthDate, maximumDate, weekDate.AddDays(21));
                    UpdateWeek(Weeks[4], minimumDate, selectedDate, monthDate, maximumDate, weekDate.AddDays(28));
                    UpdateWeek(Weeks[5], minimumDate, selectedDate, monthDate, maximumDate, weekDate.AddDays(35));
                }

                private void UpdateWeek(TextView[] labels, DateTime minimumDate, DateTime selectedDate, DateTime monthDate, DateTime maximumDate, DateTime weekStart)
                {
                    for (int i = 0; i < labels.Length; i++)
                    {
                        var label = labels[i];
                        // Clears any background left on a recycled label before reuse.
                        label.SetBackground(null);

                        var date = weekStart.AddDays(i);

                        // Comparing only Month is enough: the grid covers at most 37 days and
                        // starts no more than 6 days before the first, so any other Month is a
                        // neighbouring month.
                        if (date.Month != monthDate.Month)
                        {
                            label.Visibility = ViewStates.Invisible;
                            // Hidden cells get −1, so clicks and day lookups skip them. Invisible,
                            // not Gone, keeps their space in the grid.
                            label.Tag = -1;
                        }
                        else
                        {
                            label.Visibility = ViewStates.Visible;
                            label.Text = date.Day.ToString();

                            // Do not allow dates before minimumDate, dates after maximumDate, dates with disabled day
                            if (date < minimumDate || date > maximumDate || _disabledDays.Contains(date.DayOfWeek))
                            {
                                label.SetTextColor(_disabledColor);
                                label.Tag = -1;
                            }
                            else
                            {
                                // The Tag holds the offset from the first of the month, which
                                // OnClick adds back: the 15th gets Tag 14.
                                label.Tag = date.Day - 1;
                                label.SetTextColor(_enabledColor);

                                // This is an exact DateTime comparison against midnight dates, so
                                // the highlight lands only when selectedDate has no time of day.
                                if (date == selectedDate)
                                    HighlightDate(label, false);
                            }
                        }
                    }
                }

                /// <summary>
                /// Finds the label through its day tag; nothing happens if that day has no
                /// selectable label.
                /// </summary>
                private void HighlightDate(int day, bool animate)
                {
                    GetRowColumnLabelForDay(day, out int row, out int column, out TextView label);
                    if (row != -1 && column != -1 && label != null)
                        HighlightDate(row, column, label, animate);
                }

                /// <summary>
                /// Finds the label's cell by reference; a label not in Weeks is ignored.
                /// </summary>
                private void HighlightDate(TextView label, bool animate)
                {
                    GetRowColumnForLabel(label, out int row, out int column);
                    if (row != -1 && column != -1 && label != null)
                        HighlightDate(row, column, label, animate);
                }

                /// <summary>
                /// Row 0 of Weeks is grid row 2, below the month name and weekday rows, hence row +
                /// 2.
                /// </summary>
                private void HighlightDate(int row, int column, TextView label, bool animate)
                {
                    void act()
                    {
                        SelectedLabel.LayoutParameters = new GridLayout.LayoutParams(GridLayout.InvokeSpec(row + 2, GridLayout.Center), GridLayout.InvokeSpec(column, GridLayout.Center)) { Width = _selectionWidthHeightPx, Height = _selectionWidthHeightPx };
                        SelectedLabel.Text = label.Text;

                        if (animate)
                        {
                            SelectedLabel.Alpha = 0;
                            SelectedLabel.Visibility = ViewStates.Visible;
                            // SetListener(null) clears the listener that the fade-out attached to
                            // this view's animator, so the fade-in does not carry it.
                            SelectedLabel.Animate().Alpha(1).SetDuration(150).SetListener(null);
                        }
                        else
                        {
                            SelectedLabel.Visibility = ViewStates.Visible;
                        }
                    }

                    // When the overlay is already showing, the fade-out runs first and act is
                    // handed to its listener for the move and fade-in; otherwise act runs at once.
                    if (animate && SelectedLabel.Visibility == ViewStates.Visible)
                    {
                        SelectedLabel.Animate().Alpha(0).SetDuration(150).SetListener(new AnimatorListener(() => act()));
                    }
                    else
                        act();
                }

                /// <summary>
                /// Returns −1, −1 when no date label is that same instance.
                /// </summary>
                private void GetRowColumnForLabel(TextView label, out int row, out int column)
                {
                    row = -1;
                    column = -1;

                    for (int i = 0; i < Weeks.Length; i++)
                    {
                        var weeks = Weeks[i];
                        for (int j = 0; j < weeks.Length; j++)
                        {
                            if (ReferenceEquals(weeks[j], label))
                            {
                                row = i;
                                column = j;
                                return;
                            }
                        }
                    }
                }

                private void GetRowColumnLabelForDay(int day, out int row, out int column, out TextView label)
                {
                    // Converts the day number to the Tag format used by UpdateWeek. The search
                    // reads every label's Tag, so Update must have run first.
                    var tag = day - 1;
                    row = -1;
                    column = -1;
                    label = null;

                    for (int i = 0; i < Weeks.Length; i++)
                    {
                        var weeks = Weeks[i];
                        for (int j = 0; j < weeks.Length; j++)
                        {
                            var labelTag = (int)weeks[j].Tag;
                            if (labelTag == tag)
                            {
                                row = i;
                                column = j;
                                label = weeks[j];
                                return;
                            }
                        }
                    }
                }

                public void OnClick(View v)
                {
                    try
                    {
                        if (!(v is TextView textView))
                            return;

                        // −1 marks a hidden or disabled cell.
                        var tag = (int)textView.Tag;
                        if (tag == -1)
                            return;

                        // Adding the tag to the first of the month rebuilds the date: Tag 14 gives
                        // the 15th.
                        var selectedDate = _monthDate.AddDays(tag);
                        if (selectedDate == _selectedDate) // If it's the same date as before - nothing to do
                            return;

                        _selectedDate = selectedDate;

                        HighlightDate(textView, true);

                        // Sends the new date to the adapter, whose SelectedDate is what OK
                        // returns.
                        _selectedDateChanged?.Invoke(_selectedDate);
                    }
                    catch (Exception ex)
                    {
                        // An error during a tap is written to the console and not rethrown.
                        Console.WriteLine("Error in OnClick:");
                        Console.WriteLine(ex);
                    }
                }

                /// <summary>
                /// Runs when the page is attached, with the adapter's current selection.
                /// </summary>
                public void UpdateSelectedDate(DateTime selectedDate)
                {
                    _selectedDate = selectedDate;
                    SelectedLabel.Visibility = selectedDate < _monthDate || selectedDate >= _monthDate.AddMonths(1) ? ViewStates.Gone : ViewStates.Visible;

                    if (SelectedLabel.Visibility != ViewStates.Visible)
                        return;

                    // Moves the overlay without animation; if that day has no selectable label,
                    // the overlay stays where it was.
                    HighlightDate(selectedDate.Day, false);
                }
            }

            public class MonthViewHolder : RecyclerView.ViewHolder
            {
                public MonthViewHolder(View itemView) : base(itemView)
                {
                }

                /// <summary>
                /// Passes binding on to the MonthView this holder wraps.
                /// </summary>
                public void Update(DateTime minimumDate, DateTime selectedDate, DateTime monthDate, DateTime maximumDate)
                {
                    var monthView = (MonthView)ItemView;
                    monthView.Update(minimumDate, selectedDate, monthDate, maximumDate);
                }
            }
        }
    }
}
