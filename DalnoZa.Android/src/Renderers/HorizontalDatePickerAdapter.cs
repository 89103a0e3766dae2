/* Disabled warnings because they are coming from external renderer code */
#pragma warning disable CA1416 // Validate platform compatibility
#pragma warning disable 618

using System;
using System.Linq;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using DalnoZa.Android.Extensions;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace DalnoZa.Android.Renderers
{
    /// <summary>
    /// Adapter for the date strip. It holds the padded date array and the index range of selectable
    /// dates, and creates one Forms item element per view holder. It raises ItemClick only for
    /// selectable positions.
    /// </summary>
    public class HorizontalDatePickerAdapter : Adapter
    {
        public override int ItemCount => Dates.Length;
        public DateTime[] Dates { get; private set; } = Array.Empty<DateTime>();
        public int ItemWidthDip { get; set; }
        public int ItemHeightDip { get; set; }

        /// <summary>
        /// Inclusive bounds of the selectable indices. Positions outside them are filler dates that
        /// are shown as disabled and ignore clicks.
        /// </summary>
        private int _firstEnabledIndex;
        private int _lastEnabledIndex;

        public event EventHandler<HorizontalDatePickerClickEventArgs> ItemClick;

        /// <summary>
        /// Returns -1 when the date is not in the array; DateTime equality compares ticks.
        /// </summary>
        public int GetPositionForDate(DateTime date)
        {
            return Array.IndexOf(Dates, date);
        }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var element = new HorizontalDatePickerItem();

            var renderer = element.GetOrCreateRenderer(parent.Context);

            // OnClick is passed in so each holder reports taps back to this adapter by position.
            return new HorizontalDatePickerItemViewHolder(renderer, OnClick);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            var viewHolder = (HorizontalDatePickerItemViewHolder) holder;
            // The holder keeps the renderer only weakly; if the renderer has been collected, the
            // item is left unbound.
            if (!viewHolder.Renderer.TryGetTarget(out var renderer))
            {
                return;
            }

            var element = (HorizontalDatePickerItem) renderer.Element;
            var date = Dates[position];
            var isEnabled = position >= _firstEnabledIndex && position <= _lastEnabledIndex;

            element.Update(date, isEnabled);

            // The Forms element is laid out in device-independent units, while the native layout
            // parameters below use pixels.
            element.Layout(new Rectangle(0, 0, ItemWidthDip, ItemHeightDip));

            var itemWidth = (int) holder.ItemView.Context.ToPixels(ItemWidthDip);
            var itemHeight = (int) holder.ItemView.Context.ToPixels(ItemHeightDip);

            var layoutParams = renderer.View.LayoutParameters;
            // Layout parameters are replaced only when they are missing or have a different size.
            if (layoutParams == null || layoutParams.Width != itemWidth || layoutParams.Height != itemHeight)
            {
                layoutParams = new RecyclerView.LayoutParams(itemWidth, itemHeight);
                renderer.View.LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// Ticks serve as the stable ID, so each distinct date keeps the same ID across updates.
        /// </summary>
        public override long GetItemId(int position)
        {
            var date = Dates[position];
            return date.Ticks;
        }

        private void OnClick(int position)
        {
            var isEnabled = position >= _firstEnabledIndex && position <= _lastEnabledIndex;
            if (!isEnabled)
            {
                return;
            }

            ItemClick?.Invoke(this, new HorizontalDatePickerClickEventArgs(Dates[position], position));
        }

        /// <summary>
        /// With 9 dates and padding 2, indices 2 through 6 are selectable; NotifyDataSetChanged
        /// rebinds every item.
        /// </summary>
        public void Update(DateTime[] dates, int numberOfDaysPadding)
        {
            Dates = dates;
            _firstEnabledIndex = numberOfDaysPadding;
            _lastEnabledIndex = Dates.Length - numberOfDaysPadding - 1;
            NotifyDataSetChanged();
        }


        public class HorizontalDatePickerItemViewHolder : ViewHolder
        {
            public Action<int> OnClick { get; private set; }
            /// <summary>
            /// Held weakly so the holder does not keep the Forms renderer reachable.
            /// </summary>
            public WeakReference<IVisualElementRenderer> Renderer { get; private set; }

            public HorizontalDatePickerItemViewHolder(
                IVisualElementRenderer renderer, Action<int> onClick) : base(renderer.View)
            {
                Renderer = new WeakReference<IVisualElementRenderer>(renderer);
                OnClick = onClick;

                renderer.View.Click += ItemView_Click;
            }

            private void ItemView_Click(object sender, EventArgs e)
            {
                // AdapterPosition is read at click time, so a holder reused for another date
                // reports its current position.
                OnClick?.Invoke(AdapterPosition);
            }
        }
    }
}
