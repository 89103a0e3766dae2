// Stand-in for androidx.recyclerview (Xamarin.AndroidX.RecyclerView): a list view that keeps its
// adapter, layout manager and listeners, and tells the layout manager when its adapter's items
// change. As on a device, a layout pass (when the list is attached, and again after its adapter's
// items change or it scrolls to a position) has the layout manager add the views of the items in
// view: holders the adapter creates and binds, kept for reuse. Nothing is measured or drawn; a list
// no parent has given a size spans the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public partial class RecyclerView : ViewGroup
	{
		public const int ScrollStateIdle = 0;

		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();
		readonly Dictionary<Android.Views.View, ViewHolder> holders = new Dictionary<Android.Views.View, ViewHolder> ();
		Recycler recycler;
		bool layoutRequested;

		public RecyclerView (Context context)
			: base (context)
		{
		}

		public RecyclerView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public bool HasFixedSize { get; set; }

		public Adapter GetAdapter () => adapter;

		Adapter adapter;
		LayoutManager layout;

		public LayoutManager GetLayoutManager () => layout;

		public void SetLayoutManager (LayoutManager layout)
		{
			this.layout = layout;
			if (layout != null)
				layout.RecyclerView = this;
			RequestItemsLayout ();
		}

		public void SetAdapter (Adapter adapter)
		{
			var old = this.adapter;
			old?.Observers.Remove (this);
			while (ChildCount > 0)
				RemoveView (GetChildAt (ChildCount - 1));
			holders.Clear ();
			recycler = null;
			this.adapter = adapter;
			adapter?.Observers.Add (this);
			layout?.OnAdapterChanged (old, adapter);
			RequestItemsLayout ();
		}

		Recycler Items => recycler ??= new Recycler (this);

		/// <summary>The list's width and height; one that no parent laid out spans the screen.</summary>
		internal int ExtentWidth => Width > 0 ? Width : Resources.DisplayMetrics.WidthPixels;

		internal int ExtentHeight => Height > 0 ? Height : Resources.DisplayMetrics.HeightPixels;

		internal ViewHolder HolderOf (Android.Views.View view) => view != null && holders.TryGetValue (view, out var holder) ? holder : null;

		/// <summary>The pass that attaches the list lays its items out too.</summary>
		internal override void DispatchAttachedToWindow ()
		{
			base.DispatchAttachedToWindow ();
			LayoutItems ();
		}

		/// <summary>Asks for a layout pass, which runs on the main thread after the work in hand.</summary>
		internal void RequestItemsLayout ()
		{
			if (!IsAttachedToWindow || layoutRequested)
				return;
			layoutRequested = true;
			Post (() => {
				layoutRequested = false;
				LayoutItems ();
			});
		}

		void LayoutItems ()
		{
			if (IsAttachedToWindow && adapter != null && layout != null)
				layout.OnLayoutChildren (Items, new State ());
		}

		/// <summary>
		/// Listeners are kept, but nothing in this stub calls them; the real list calls OnScrolled
		/// and OnScrollStateChanged as it scrolls.
		/// </summary>
		public void AddOnScrollListener (OnScrollListener listener) => scrollListeners.Add (listener);

		public void RemoveOnScrollListener (OnScrollListener listener) => scrollListeners.Remove (listener);

		/// <summary>
		/// Does nothing in this stub, whereas the real list scrolls by the given distance with an
		/// animation.
		/// </summary>
		public void SmoothScrollBy (int dx, int dy)
		{
		}

		public void ScrollToPosition (int position) => layout?.ScrollToPosition (position);

		[Register ("androidx/recyclerview/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
		public abstract partial class Adapter : Java.Lang.Object
		{
			internal readonly List<RecyclerView> Observers = new List<RecyclerView> ();

			protected Adapter ()
			{
			}

			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			public abstract int ItemCount { get; }

			public bool HasStableIds { get; set; }

			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);

			public abstract void OnBindViewHolder (ViewHolder holder, int position);

			public virtual int GetItemViewType (int position) => 0;

			public virtual long GetItemId (int position) => -1;

			public virtual void OnViewAttachedToWindow (Java.Lang.Object holder)
			{
			}

			public void NotifyDataSetChanged ()
			{
				foreach (var view in Observers) {
					view.layout?.OnItemsChanged (view);
					view.RequestItemsLayout ();
				}
			}

			/// <summary>
			/// Only the layout manager is told, and no layout pass is requested, so the item is not
			/// rebound here; the real list rebinds the changed item.
			/// </summary>
			public void NotifyItemChanged (int position)
			{
				foreach (var view in Observers)
					view.layout?.OnItemsUpdated (view, position, 1);
			}
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
		public abstract partial class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (Android.Views.View itemView)
			{
				ItemView = itemView ?? throw new ArgumentNullException (nameof (itemView));
			}

			protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			public Android.Views.View ItemView { get; }

			public int ItemViewType { get; internal set; }

			public int AdapterPosition { get; internal set; } = -1;
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height)
				: base (width, height)
			{
			}
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$Recycler", DoNotGenerateAcw = true)]
		public sealed partial class Recycler : Java.Lang.Object
		{
			readonly RecyclerView view;
			readonly List<ViewHolder> scrap = new List<ViewHolder> ();

			internal Recycler (RecyclerView view)
			{
				this.view = view;
			}

			/// <summary>The item view for the position: a scrapped holder of its type, or a new one, bound to it.</summary>
			public Android.Views.View GetViewForPosition (int position)
			{
				var type = view.adapter.GetItemViewType (position);
				var holder = scrap.FirstOrDefault (h => h.ItemViewType == type);
				if (holder != null) {
					scrap.Remove (holder);
				} else {
					holder = view.adapter.OnCreateViewHolder (view, type);
					holder.ItemViewType = type;
					view.holders [holder.ItemView] = holder;
				}
				holder.AdapterPosition = position;
				view.adapter.OnBindViewHolder (holder, position);
				if (holder.ItemView.LayoutParameters == null)
					holder.ItemView.LayoutParameters = view.layout.GenerateDefaultLayoutParams ();
				return holder.ItemView;
			}

			internal void Scrap (Android.Views.View child)
			{
				view.RemoveView (child);
				if (view.HolderOf (child) is ViewHolder holder)
					scrap.Add (holder);
			}
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$State", DoNotGenerateAcw = true)]
		public partial class State : Java.Lang.Object
		{
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$OnScrollListener", DoNotGenerateAcw = true)]
		public abstract partial class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy)
			{
			}

			public virtual void OnScrollStateChanged (RecyclerView recyclerView, int newState)
			{
			}
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
		public abstract partial class LayoutManager : Java.Lang.Object
		{
			protected LayoutManager ()
			{
			}

			protected LayoutManager (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			internal RecyclerView RecyclerView { get; set; }

			public int Width => RecyclerView?.ExtentWidth ?? 0;

			public int Height => RecyclerView?.ExtentHeight ?? 0;

			public int ChildCount => RecyclerView?.ChildCount ?? 0;

			public int ItemCount => RecyclerView?.adapter?.ItemCount ?? 0;

			public abstract LayoutParams GenerateDefaultLayoutParams ();

			public virtual bool CanScrollVertically () => false;

			public virtual bool CanScrollHorizontally () => false;

			public virtual void OnLayoutChildren (Recycler recycler, State state)
			{
			}

			public virtual int ScrollVerticallyBy (int dy, Recycler recycler, State state) => 0;

			public virtual int ScrollHorizontallyBy (int dx, Recycler recycler, State state) => 0;

			public virtual void ScrollToPosition (int position)
			{
			}

			public virtual void OnAdapterChanged (Adapter oldAdapter, Adapter newAdapter)
			{
			}

			public virtual void OnItemsChanged (RecyclerView recyclerView)
			{
			}

			public virtual void OnItemsUpdated (RecyclerView recyclerView, int positionStart, int itemCount)
			{
			}

			public virtual int ComputeVerticalScrollRange (State state) => 0;

			public virtual int ComputeVerticalScrollOffset (State state) => 0;

			public virtual int ComputeVerticalScrollExtent (State state) => 0;

			public virtual IParcelable OnSaveInstanceState () => null;

			public virtual void OnRestoreInstanceState (IParcelable state)
			{
			}

			public Android.Views.View GetChildAt (int index) => RecyclerView?.GetChildAt (index);

			public Android.Views.View FindViewByPosition (int position)
			{
				for (var i = 0; i < ChildCount; i++)
					if (GetPosition (GetChildAt (i)) == position)
						return GetChildAt (i);
				return null;
			}

			public int GetPosition (Android.Views.View view) => RecyclerView?.HolderOf (view)?.AdapterPosition ?? -1;

			/// <summary>Adds an item view to the list; once it is attached, the adapter is told.</summary>
			public void AddView (Android.Views.View child)
			{
				RecyclerView.AddView (child);
				if (child.IsAttachedToWindow)
					RecyclerView.adapter.OnViewAttachedToWindow (RecyclerView.HolderOf (child));
			}

			public void DetachAndScrapAttachedViews (Recycler recycler)
			{
				while (ChildCount > 0)
					recycler.Scrap (GetChildAt (ChildCount - 1));
			}

			public void RemoveAndRecycleView (Android.Views.View child, Recycler recycler) => recycler.Scrap (child);

			/// <summary>
			/// Empty here, unlike the real method, which measures the child, so sizes come only
			/// from the child's layout parameters.
			/// </summary>
			public void MeasureChild (Android.Views.View child, int widthUsed, int heightUsed)
			{
			}

			public void LayoutDecorated (Android.Views.View child, int left, int top, int right, int bottom) => child.Layout (left, top, right, bottom);
		}
	}

	[Register ("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
	public partial class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		int anchor;
		int anchorOffset;

		/// <summary>
		/// The context and reverseLayout are ignored, so items always run from start to end; the
		/// real manager lays them out reversed when reverseLayout is true.
		/// </summary>
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout)
		{
			Orientation = orientation;
		}

		public int Orientation { get; }

		public override RecyclerView.LayoutParams GenerateDefaultLayoutParams () => new RecyclerView.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		public override bool CanScrollHorizontally () => Orientation == Horizontal;

		public override bool CanScrollVertically () => Orientation == Vertical;

		public override void ScrollToPosition (int position) => ScrollToPositionWithOffset (position, 0);

		/// <summary>The next layout puts the item at the offset from the list's start.</summary>
		public void ScrollToPositionWithOffset (int position, int offset)
		{
			anchor = position;
			anchorOffset = offset;
			RecyclerView?.RequestItemsLayout ();
		}

		/// <summary>Lays the items in view out in a row or column from the anchor item, both ways, each at its declared size (the list's, where it gives none).</summary>
		public override void OnLayoutChildren (RecyclerView.Recycler recycler, RecyclerView.State state)
		{
			DetachAndScrapAttachedViews (recycler);
			if (ItemCount == 0)
				return;
			anchor = Math.Max (0, Math.Min (anchor, ItemCount - 1));
			var extent = Orientation == Horizontal ? Width : Height;
			for (int position = anchor, start = anchorOffset; position < ItemCount && start < extent; position++)
				start += Place (recycler.GetViewForPosition (position), start, extent);
			for (int position = anchor - 1, end = anchorOffset; position >= 0 && end > 0; position--) {
				var view = recycler.GetViewForPosition (position);
				var size = Size (view, extent);
				Place (view, end - size, extent);
				end -= size;
			}
		}

		int Size (Android.Views.View view, int extent)
		{
			var size = Orientation == Horizontal ? view.LayoutParameters.Width : view.LayoutParameters.Height;
			// The real manager measures each child. Here a positive declared size is used as it
			// stands, and WrapContent (-2) or MatchParent (-1) takes the whole extent: in a
			// 1000-pixel column of 200-pixel items from anchor 0, five are placed.
			return size > 0 ? size : extent;
		}

		int Place (Android.Views.View view, int start, int extent)
		{
			var size = Size (view, extent);
			AddView (view);
			if (Orientation == Horizontal)
				LayoutDecorated (view, start, 0, start + size, Height);
			else
				LayoutDecorated (view, 0, start, Width, start + size);
			return size;
		}
	}

	[Register ("androidx/recyclerview/widget/SnapHelper", DoNotGenerateAcw = true)]
	public abstract partial class SnapHelper : RecyclerView.OnFlingListener
	{
		/// <summary>
		/// Empty here, so no snapping ever happens; the real helper hooks into the list's fling and
		/// scroll handling to snap to an item.
		/// </summary>
		public void AttachToRecyclerView (RecyclerView recyclerView)
		{
		}

		public abstract int FindTargetSnapPosition (RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);

		public virtual Android.Views.View FindSnapView (RecyclerView.LayoutManager layoutManager) => null;

		public virtual int [] CalculateDistanceToFinalSnap (RecyclerView.LayoutManager layoutManager, Android.Views.View targetView) => new int [2];
	}

	[Register ("androidx/recyclerview/widget/LinearSnapHelper", DoNotGenerateAcw = true)]
	public partial class LinearSnapHelper : SnapHelper
	{
		/// <summary>
		/// Always -1, meaning no position, whereas the real helper picks the item a fling should
		/// end on.
		/// </summary>
		public override int FindTargetSnapPosition (RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) => -1;
	}

	[Register ("androidx/recyclerview/widget/PagerSnapHelper", DoNotGenerateAcw = true)]
	public partial class PagerSnapHelper : SnapHelper
	{
		public override int FindTargetSnapPosition (RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) => -1;
	}

	public partial class RecyclerView
	{
		[Register ("androidx/recyclerview/widget/RecyclerView$OnFlingListener", DoNotGenerateAcw = true)]
		public abstract partial class OnFlingListener : Java.Lang.Object
		{
		}
	}
}
