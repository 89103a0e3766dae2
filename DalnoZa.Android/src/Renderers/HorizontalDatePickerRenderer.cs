/* Disabled warnings because they are coming from external renderer code */
#pragma warning disable CA1416 // Validate platform compatibility
#pragma warning disable 618

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using DalnoZa.Android.Extensions;
using DalnoZa.Controls;
using Java.Interop;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ElementChangedEventArgs = Xamarin.Forms.Platform.Android.ElementChangedEventArgs<DalnoZa.Controls.HorizontalDatePicker>;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Controls.HorizontalDatePicker), typeof(DalnoZa.Android.Renderers.HorizontalDatePickerRenderer))]
namespace DalnoZa.Android.Renderers
{
    /// <summary>
    /// Shows a horizontal RecyclerView of dates in which the item snapped to the center is the
    /// selected date. The list is padded on each side with non-selectable dates so that the first
    /// and last enabled dates can reach the center. While scrolling, the centered date is reported
    /// to the element as the scrolling date. When scrolling stops, that date is written to
    /// SelectedDate. A SelectedDate set from outside scrolls the list to match.
    /// </summary>
    public class HorizontalDatePickerRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<HorizontalDatePicker, RecyclerView>
    {
        private ScrollListener _scrollListener;
        private RecyclerView _recyclerView;
        private CustomSnapHelper _snapHelper;
        private CustomLayoutManager _layoutManager;
        private HorizontalDatePickerAdapter _adapter;

        private bool _isDisposed;
        /// <summary>
        /// Count of filler dates placed before and after the enabled range. The layout manager,
        /// snap helper and adapter all receive it, so they agree on which indices are selectable.
        /// </summary>
        private int _numberOfDaysPadding;
        /// <summary>
        /// Adapter index of the date last written to or read from SelectedDate. Comparing against
        /// it stops a change made by the renderer from scrolling the list a second time.
        /// </summary>
        private int _selectedPosition;
        /// <summary>
        /// Adapter index currently at the center while scrolling, so SetScrollingDate fires only
        /// when that index changes.
        /// </summary>
        private int _scrollingPosition;

        public HorizontalDatePickerRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Exposes SetValueFromRenderer, which SetSelectedDate uses to write SelectedDate back to
        /// the element.
        /// </summary>
        private IElementController ElementController => Element;

        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so handlers are detached and the base is
            // disposed only once.
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;

            if (disposing)
            {
                if (_adapter != null)
                {
                    _adapter.ItemClick -= Adapter_ItemClick;
                    _adapter = null;
                }

                if (_scrollListener != null)
                {
                    // The listener was added to the RecyclerView in OnElementChanged and is
                    // removed from it here.
                    _recyclerView?.RemoveOnScrollListener(_scrollListener);
                    _scrollListener = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // Create Control
                var dipItemWidth = e.NewElement.ItemWidth;
                var itemWidth = (int) Context.ToPixels(dipItemWidth);
                // Computed before the layout manager and snap helper are built, since both receive
                // this value when the recycler view is first created.
                _numberOfDaysPadding = GetNumberDaysPadding();

                // The native view, its scroll listener, layout manager and snap helper are built
                // only for the first element. Later elements reuse them and get only a new
                // adapter.
                if (_recyclerView == null)
                {
                    _recyclerView = new RecyclerView(Context) {HasFixedSize = true};

                    _scrollListener = new ScrollListener(this);
                    _recyclerView.AddOnScrollListener(_scrollListener);

                    _layoutManager = new CustomLayoutManager(Context)
                    {
                        ItemWidthPx = itemWidth,
                        NumberOfDaysPadding = _numberOfDaysPadding
                    };

                    _recyclerView.SetLayoutManager(_layoutManager);

                    _snapHelper = new CustomSnapHelper {NumberOfDaysPadding = _numberOfDaysPadding};
                    _snapHelper.AttachToRecyclerView(_recyclerView);

                    SetNativeControl(_recyclerView);
                }

                _adapter = new HorizontalDatePickerAdapter();
                _adapter.ItemClick += Adapter_ItemClick;
                // Set before SetAdapter, because RecyclerView does not allow stable IDs to change
                // once the adapter has observers. The IDs come from date ticks in GetItemId.
                _adapter.HasStableIds = true;
                _adapter.ItemWidthDip = dipItemWidth;
                _adapter.ItemHeightDip = e.NewElement.ItemHeight;
                _recyclerView.SetAdapter(_adapter);
                ResetAdapter();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // These three properties change the list of dates, so the list is rebuilt; a
            // SelectedDate change alone only moves the list.
            if (e.PropertyName == HorizontalDatePicker.MinimumDateProperty.PropertyName ||
                e.PropertyName == HorizontalDatePicker.MaximumDateProperty.PropertyName ||
                e.PropertyName == HorizontalDatePicker.DisabledDaysProperty.PropertyName)
            {
                ResetAdapter();
            }

            if (e.PropertyName == HorizontalDatePicker.SelectedDateProperty.PropertyName)
            {
                HandleElementSelectedDateChanged();
            }
        }

        /// <summary>
        /// A non-animated scroll needs Width, which is zero until the view is measured, so the
        /// first centering attempt from ResetAdapter can return early. Centering again after each
        /// size change puts the selected date back in the middle.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            if (Control == null || Element == null)
            {
                return;
            }

            SelectDateAtPosition(_selectedPosition, animated: false);
        }

        private void ResetAdapter()
        {
            var element = Element;
            if (element == null || _adapter == null)
            {
                return;
            }

            var startDate = element.MinimumDate;
            var endDate = element.MaximumDate;
            // DateTime.MinValue is treated as an unset bound, so the adapter is left as it is
            // until both bounds are set.
            if (startDate == DateTime.MinValue || endDate == DateTime.MinValue)
            {
                return;
            }

            var disabledDays = element.DisabledDays;
            var disabled = disabledDays == null
                ? new HashSet<DayOfWeek>()
                : new HashSet<DayOfWeek>(disabledDays);

            // Inclusive range of days from minimum to maximum, minus disabled weekdays. For a
            // Monday to Sunday range with Saturday and Sunday disabled this gives five dates. If
            // the maximum is before the minimum the count is held at zero and no enabled dates are
            // listed.
            var possibleDates = Enumerable.Range(0, Math.Max(0, (int) endDate.Subtract(startDate).TotalDays + 1))
                                          .Select(i => startDate.AddDays(i))
                                          .Where(d => !disabled.Contains(d.DayOfWeek))
                                          .ToArray();

            // Filler dates before the start: walks back up to 100 days, skips disabled weekdays,
            // keeps the nearest _numberOfDaysPadding and reverses them into ascending order. With
            // padding 2, a Monday start and weekends disabled, Sunday and Saturday are skipped and
            // the result is Thursday, Friday.
            var possibleDatesStart = Enumerable.Range(1, 100)
                                               .Select(i => startDate.AddDays(-i))
                                               .Where(d => !disabled.Contains(d.DayOfWeek))
                                               .Take(_numberOfDaysPadding)
                                               .Reverse();

            // Filler dates after the end, already in ascending order. If fewer than
            // _numberOfDaysPadding allowed days fall within 100 days, fewer are taken.
            var possibleDatesEnd = Enumerable.Range(1, 100)
                                             .Select(i => endDate.AddDays(i))
                                             .Where(d => !disabled.Contains(d.DayOfWeek))
                                             .Take(_numberOfDaysPadding);

            // The adapter list is start filler, then selectable dates, then end filler. The
            // selectable dates therefore occupy indices _numberOfDaysPadding through Length -
            // _numberOfDaysPadding - 1.
            _adapter.Update(possibleDatesStart.Concat(possibleDates)
                                              .Concat(possibleDatesEnd)
                                              .ToArray(), _numberOfDaysPadding);

            // A -1 result means SelectedDate is not one of the listed dates; the list is then not
            // moved and _selectedPosition keeps its old value.
            var position = _adapter.GetPositionForDate(Element.SelectedDate);
            if (position != -1)
            {
                _selectedPosition = position;
                SelectDateAtPosition(position, animated: false);
            }
        }

        private void HandleElementSelectedDateChanged()
        {
            var element = Element;
            if (element == null || _adapter == null)
            {
                return;
            }

            var position = _adapter.GetPositionForDate(element.SelectedDate);
            // Equal positions occur when the change came from SetSelectedDate, which updates
            // _selectedPosition before writing the property, so the list is not scrolled again.
            if (position == -1 || _selectedPosition == position)
            {
                return;
            }

            _selectedPosition = position;
            SelectDateAtPosition(position, animated: true);
        }

        /// <summary>
        /// Counts the items needed to fill half the screen beside a centered item, using the larger
        /// display side so that landscape is covered too. With a 1920 px side and 160 px items: 960
        /// - 80 = 880, and 880 / 160 = 5.5, which rounds up to 6.
        /// </summary>
        private int GetNumberDaysPadding()
        {
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            var maxDimension = Math.Max(displayInfo.Width, displayInfo.Height);
            var itemWidth = Context.ToPixels(Element.ItemWidth);
            var combined = (maxDimension / 2f) - (itemWidth / 2f);
            var daysNeeded = Math.Ceiling(combined / itemWidth);
            return (int) daysNeeded;
        }

        private void Adapter_ItemClick(object sender, HorizontalDatePickerClickEventArgs args)
        {
            SelectDateAtPosition(args.Position, true);
        }

        /// <summary>
        /// Without animation, the item is placed directly with its left edge at Width / 2 -
        /// itemWidth / 2; for Width 1080 and a 160 px item the offset is 460, which centers it.
        /// With animation, the item is first brought on screen. After layout, the snap helper gives
        /// the remaining distance to the center and the list smooth-scrolls by that amount.
        /// </summary>
        private void SelectDateAtPosition(int position, bool animated)
        {
            if (!animated)
            {
                // While Width is zero the offset cannot be computed; OnSizeChanged retries once a
                // size is known.
                if (Width == 0)
                {
                    return;
                }

                var itemWidth = Context.ToPixels(Element.ItemWidth);
                var offset = (int) ((Width / 2) - (itemWidth / 2f));
                _layoutManager.ScrollToPositionWithOffset(position, offset);
                return;
            }

            _layoutManager.ScrollToPosition(position);
            // Posted so that FindViewByPosition runs after the layout pass triggered by
            // ScrollToPosition has placed the view.
            Post(() =>
            {
                var view = _layoutManager.FindViewByPosition(position);
                if (view == null)
                {
                    return;
                }

                // This calculates how much the view needs to scroll to get to the center
                var snapDistance = _snapHelper.CalculateDistanceToFinalSnap(_layoutManager, view);
                // Only the horizontal component is used; an empty result or a zero distance means
                // the item is already centered.
                if (snapDistance.Length < 1 || snapDistance[0] == 0)
                {
                    return;
                }

                _recyclerView.SmoothScrollBy(snapDistance[0], 0);
            });
        }

        /// <summary>
        /// Called by ScrollListener on each scroll step. The item nearest the center is reported as
        /// the scrolling date, not yet as the selection.
        /// </summary>
        public void RecyclerViewOnScrolled()
        {
            // When another item scrolls to the center
            var snapView = _snapHelper.FindSnapView(_layoutManager);
            if (snapView == null)
            {
                return;
            }

            var newPosition = _layoutManager.GetPosition(snapView);
            SetScrollingDate(newPosition);
        }

        private void SetScrollingDate(int position)
        {
            // A -1 position means the snap view has no adapter position. An unchanged index avoids
            // repeated SetScrollingDate calls during one drag.
            if (position == -1 || position == _scrollingPosition)
            {
                return;
            }

            _scrollingPosition = position;
            var date = _adapter.Dates[position];
            Element.SetScrollingDate(date);
        }

        /// <summary>
        /// Called by ScrollListener when scrolling stops; the centered item then becomes the
        /// selected date.
        /// </summary>
        public void RecyclerViewOnScrollStateChangedIdle()
        {
            // When another item snaps to the center
            var snapView = _snapHelper.FindSnapView(_layoutManager);
            if (snapView == null)
            {
                return;
            }

            var newPosition = _layoutManager.GetPosition(snapView);
            SetSelectedDate(newPosition);
        }

        private void SetSelectedDate(int position)
        {
            if (position == -1 || position == _selectedPosition)
            {
                return;
            }

            _selectedPosition = position;
            var date = _adapter.Dates[position];
            // Writes SelectedDate back to the element. Because _selectedPosition was set first,
            // the resulting property change returns early in HandleElementSelectedDateChanged.
            ElementController.SetValueFromRenderer(HorizontalDatePicker.SelectedDateProperty, date);
        }

        /// <summary>
        /// Holds the renderer weakly so the native RecyclerView, which keeps the listener, does not
        /// keep the renderer reachable. Once the renderer is collected, events are dropped.
        /// </summary>
        private class ScrollListener : RecyclerView.OnScrollListener
        {
            private readonly WeakReference<HorizontalDatePickerRenderer> _parent;

            public ScrollListener(HorizontalDatePickerRenderer parent)
            {
                _parent = new WeakReference<HorizontalDatePickerRenderer>(parent);
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                if (_parent.TryGetTarget(out var renderer))
                {
                    renderer.RecyclerViewOnScrolled();
                }
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                // Only the idle state commits a selection; dragging and settling states are
                // ignored.
                if (newState != RecyclerView.ScrollStateIdle)
                {
                    return;
                }

                if (_parent.TryGetTarget(out var renderer))
                {
                    renderer.RecyclerViewOnScrollStateChangedIdle();
                }
            }
        }


        /// <summary>
        /// Horizontal, non-reversed layout that stops scrolling once the first or last selectable
        /// date is centered. It also shrinks each item according to its distance from the center.
        /// </summary>
        private class CustomLayoutManager : LinearLayoutManager
        {
            private const float scaleDownBy = 0.25f;
            public int ItemWidthPx { get; set; }
            public int NumberOfDaysPadding { get; set; }
            public bool ScaleViewsOnScroll { get; set; } = true;

            public CustomLayoutManager(Context context) : base(context, Horizontal, false)
            {
            }

            public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
            {
                base.OnLayoutChildren(recycler, state);

                if (ScaleViewsOnScroll)
                {
                    ScaleDownViews();
                }
            }

            /// <summary>
            /// Negative dx reveals earlier items. With Width 1080 and 160 px items the center
            /// offset is 460. If the first selectable view's Left is 400 and dx is -100, then 400 +
            /// 100 = 500 exceeds 460, so dx becomes -60 and that view stops exactly at 460. When
            /// the view is not laid out, no limit applies.
            /// </summary>
            public override int ScrollHorizontallyBy(int dx, RecyclerView.Recycler recycler, RecyclerView.State state)
            {
                if (dx < 0)
                {
                    // User is scrolling to the left
                    // Stop the user if they are going to go past the earliest enabled date
                    var firstEnabledView = FindViewByPosition(NumberOfDaysPadding);

                    if (firstEnabledView != null)
                    {
                        // Calculate the center offset
                        var offset = (Width / 2) - (ItemWidthPx / 2);
                        var viewLeft = firstEnabledView.Left;
                        if (viewLeft - dx > offset)
                        {
                            dx = viewLeft - offset;
                        }

                        // A dx of zero or more here means the first selectable item is already at
                        // or right of center, so no movement is consumed.
                        if (dx >= 0)
                        {
                            return 0;
                        }
                    }
                }
                else if (dx > 0)
                {
                    // User is scrolling to the right
                    // Stop the user if they are going to go past the last enabled date
                    var lastEnabledView = FindViewByPosition(ItemCount - NumberOfDaysPadding - 1);

                    if (lastEnabledView != null)
                    {
                        // Calculate the center offset
                        var offset = (Width / 2) - (ItemWidthPx / 2);
                        var viewLeft = lastEnabledView.Left;
                        // Mirror of the left case: the last selectable view's Left may not pass
                        // below the center offset.
                        if (viewLeft - dx < offset)
                        {
                            dx = viewLeft - offset;
                        }

                        if (dx <= 0)
                        {
                            return 0;
                        }
                    }
                }

                // The base moves the children and returns the distance actually scrolled; scaling
                // runs afterwards so it sees the new positions.
                var scrolled = base.ScrollHorizontallyBy(dx, recycler, state);

                if (ScaleViewsOnScroll)
                {
                    ScaleDownViews();
                }

                return scrolled;
            }

            /// <summary>
            /// Scale falls linearly from 1 at the center to 0.75 at one item width away, and stays
            /// at 0.75 beyond that. With 160 px items, a child 80 px from the center gets 1 - 0.25
            /// * 80 / 160 = 0.875.
            /// </summary>
            private void ScaleDownViews()
            {
                var childCount = ChildCount;
                if (childCount == 0)
                {
                    return;
                }

                var mid = Width / 2.0f;
                float itemWidth = ItemWidthPx;

                for (var i = 0; i < childCount; i++)
                {
                    var child = GetChildAt(i);

                    // Calculate the center of each view
                    var childMid = (child.Right + child.Left) / 2.0f;

                    // Calculate the relative distance from the mid point
                    var distanceFromCenter = Math.Min(itemWidth, Math.Abs(mid - childMid));

                    // Calculate the scale with a ceiling
                    var scale = 1f - (scaleDownBy * distanceFromCenter / itemWidth);

                    child.ScaleX = scale;
                    child.ScaleY = scale;
                }
            }
        }

        private class CustomSnapHelper : LinearSnapHelper
        {
            public int NumberOfDaysPadding { get; set; }

            // This custom behavior definnes that the first selectable view needs to be within
            // the first NumberOfDaysPadding number of views and that the last selectable view
            // needs to be within the last NumberOfDaysPadding
            public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX,
                                                       int velocityY)
            {
                // A -1 from the base means no target, and the > -1 check keeps it out of the first
                // clamp.
                var position = base.FindTargetSnapPosition(layoutManager, velocityX, velocityY);
                var lastPosition = layoutManager.ItemCount - NumberOfDaysPadding - 1;

                // A target inside the start filler is moved to the first selectable index. A
                // target past the last selectable index is moved back to that index.
                if (position > -1 && position < NumberOfDaysPadding)
                {
                    position = NumberOfDaysPadding;
                }
                else if (position > lastPosition)
                {
                    position = lastPosition;
                }

                return position;
            }
        }
    }
}
