// Stand-in for androidx.recyclerview (Xamarin.AndroidX.RecyclerView): a list view that keeps its
// adapter, layout manager and listeners, and tells the layout manager when its adapter's items
// change. The headless device never lays the list out, so no item view is created.
using System;
using System.Collections.Generic;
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
		}

		public void SetAdapter (Adapter adapter)
		{
			var old = this.adapter;
			old?.Observers.Remove (this);
			this.adapter = adapter;
			adapter?.Observers.Add (this);
			layout?.OnAdapterChanged (old, adapter);
		}

		public void AddOnScrollListener (OnScrollListener listener) => scrollListeners.Add (listener);

		public void RemoveOnScrollListener (OnScrollListener listener) => scrollListeners.Remove (listener);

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
				foreach (var view in Observers)
					view.layout?.OnItemsChanged (view);
			}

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
			internal Recycler ()
			{
			}

			public Android.Views.View GetViewForPosition (int position) => throw new InvalidOperationException ("No views are laid out on the headless device.");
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
			readonly List<Android.Views.View> children = new List<Android.Views.View> ();

			protected LayoutManager ()
			{
			}

			protected LayoutManager (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			internal RecyclerView RecyclerView { get; set; }

			public int Width => RecyclerView?.Width ?? 0;

			public int Height => RecyclerView?.Height ?? 0;

			public int ChildCount => children.Count;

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

			public Android.Views.View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

			public Android.Views.View FindViewByPosition (int position) => null;

			public int GetPosition (Android.Views.View view) => -1;

			public void AddView (Android.Views.View child) => children.Add (child);

			public void DetachAndScrapAttachedViews (Recycler recycler) => children.Clear ();

			public void RemoveAndRecycleView (Android.Views.View child, Recycler recycler) => children.Remove (child);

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

		public LinearLayoutManager (Context context, int orientation, bool reverseLayout)
		{
			Orientation = orientation;
		}

		public int Orientation { get; }

		public override RecyclerView.LayoutParams GenerateDefaultLayoutParams () => new RecyclerView.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		public override bool CanScrollHorizontally () => Orientation == Horizontal;

		public override bool CanScrollVertically () => Orientation == Vertical;

		public void ScrollToPositionWithOffset (int position, int offset) => ScrollToPosition (position);
	}

	[Register ("androidx/recyclerview/widget/SnapHelper", DoNotGenerateAcw = true)]
	public abstract partial class SnapHelper : RecyclerView.OnFlingListener
	{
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
