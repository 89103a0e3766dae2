/*
 * Renderer for a SwipeViewCellScrollView inside a list cell: it finds the native horizontal scroll
 * view, watches its touches with a gesture detector, and turns a tap into a list item click and a
 * finished drag into an open or closed swipe state. A cell counts as open whenever it is scrolled
 * away from x = 0. When a drag ends fully scrolled, the cell registers itself as the Forms
 * ListView's open cell and subscribes to list scrolling, so a list scroll or a tap closes it
 * again. Close and ClearCloseEvents undo both, and Dispose removes every subscription.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using Android.Views;
using AndroidX.Core.View;
using DalnoZa.Controls;
using DalnoZa.Android.Extensions;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using List = System.Collections.Generic.List<Android.Views.View>;
using Object = Java.Lang.Object;
using AColor = Android.Graphics.Color;
using FormsPoint = Xamarin.Forms.Point;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using ListView = Xamarin.Forms.ListView;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Controls.SwipeViewCellScrollView), typeof(DalnoZa.Android.Renderers.SwipeViewCellScrollViewRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class SwipeViewCellScrollViewRenderer : ScrollViewRenderer, IVisualElementRenderer, IRegisterable
	{
		#region Nested

		private class MyScrollViewGestureDetectorListener : GestureDetector.SimpleOnGestureListener
		{
			public System.Action Click { get; set; }
			public System.Action Scroll { get; set; }

			/// <summary>
			/// Returning true lets the detector keep following the gesture so it can later confirm
			/// a single tap.
			/// </summary>
			public override bool OnDown(MotionEvent e)
			{
				return true;
			}

			public override bool OnSingleTapConfirmed(MotionEvent e)
			{
				Click?.Invoke();
				return true;
			}

			/// <summary>
			/// Returns false so scrolling is only recorded and the scroll view still handles the
			/// drag.
			/// </summary>
			public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
			{
				Scroll?.Invoke();
				return false;
			}
		}
		#endregion

		#region Fields
		private bool _isDisposed;

		/// <summary>
		/// Set by the detector's scroll callback and reset on each Down, so it marks whether the
		/// current gesture dragged.
		/// </summary>
		private bool _scrollViewScrolled;

		private AHorizontalScrollView _scrollView;
		private MyScrollViewGestureDetectorListener _scrollViewGestureDetectorListener;
		private GestureDetectorCompat _scrollViewGestureDetector;
		#endregion

		#region Constructors
		public SwipeViewCellScrollViewRenderer(Context context) : base(context)
		{
			// Subscribed here and removed in Dispose.
			ElementPropertyChanged += OnElementPropertyChanged;

			_scrollViewGestureDetectorListener = new MyScrollViewGestureDetectorListener
			{
				Click = OnScrollViewClick,
				Scroll = OnScrollViewScroll,
			};
			_scrollViewGestureDetector = new GestureDetectorCompat(context, _scrollViewGestureDetectorListener);
		}
		#endregion

		#region Properties
		public bool IsOpen => _scrollView != null && _scrollView.ScrollX != 0;
		public SwipeViewCellScrollView ElementTyped => (SwipeViewCellScrollView)Element;
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			// Makes repeated Dispose calls do nothing.
			if (_isDisposed)
				return;

			_isDisposed = true;

			if (disposing)
			{
				ElementPropertyChanged -= OnElementPropertyChanged;

				ClearCloseEvents();

				if (_scrollView != null)
				{
					_scrollView.Touch -= OnScrollViewTouch;
					_scrollView = null;
				}
			}

			base.Dispose(disposing);
		}

		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Xamarin.Forms.ScrollView.OrientationProperty.PropertyName)
			{
				UpdateHorizontalScrollView();
			}
		}

		void IVisualElementRenderer.SetElement(VisualElement element)
		{
			base.SetElement(element);
			UpdateHorizontalScrollView();
		}

		/// <summary>
		/// The touch handler moves only when the found scroll view differs from the stored one, so
		/// an old view loses the handler and the same view is never subscribed twice.
		/// </summary>
		private void UpdateHorizontalScrollView()
		{
			var scrollView = _scrollView;
			_scrollView = this.GetHorizontalScrollView();

			if (scrollView != null && _scrollView != scrollView)
			{
				scrollView.Touch -= OnScrollViewTouch;
			}

			if (_scrollView != null && _scrollView != scrollView)
			{
				_scrollView.OverScrollMode = OverScrollMode.Never;
				_scrollView.Touch += OnScrollViewTouch;
			}
		}

#region Forms gestures
		/// <summary>
		/// A tap first closes this cell if open, otherwise closes another open cell in the same
		/// Forms ListView, and only when neither applies is it forwarded as an item click.
		/// </summary>
		private void OnScrollViewClick()
		{
			if (IsOpen)
			{
				Close();
				return;
			}

			var formsListView = GetFormsListView();
			if (formsListView != null)
			{
				var openCell = formsListView.GetOpenSwipeViewCellScrollView(); 
				if (openCell != null)
				{
					var openCellRenderer = (SwipeViewCellScrollViewRenderer)Platform.GetRenderer(openCell);
					openCellRenderer?.Close();
					return;
				}
			}

			var listView = GetListView();
			var adapter = listView?.Adapter;
			if (adapter == null)
				return;

			var listViewItemRoot = GetListViewItemRoot();
			// The position comes from the row root view, e.g. the item at position 5, and its id
			// is passed to PerformItemClick.
			var position = listView.GetPositionForView(listViewItemRoot);
			var id = listView.GetItemIdAtPosition(position);

			listView.PerformItemClick(listViewItemRoot, position, id);
		}

		private void OnScrollViewScroll()
		{
			_scrollViewScrolled = true;
		}
#endregion

		private void Close()
		{
			if (!IsOpen || _scrollView == null)
				return;

			_scrollView.SmoothScrollTo(0, 0);
			ClearCloseEvents();
		}

		private void ClearCloseEvents()
		{
			var listView = GetListView();
			if (listView == null)
				return;

			listView.Scroll -= OnListViewScroll;

			var formsListView = GetFormsListView();
			formsListView?.SetOpenSwipeViewCellScrollView(null);
		}

		private CellAdapter GetCellAdapter(IListAdapter adapter)
		{
			IListAdapter currentAdapter = adapter;

			while (currentAdapter != null)
			{
				if (currentAdapter is CellAdapter cellAdapter)
					return cellAdapter;

				if (currentAdapter is IWrapperListAdapter wrapperListAdapter)
					currentAdapter = wrapperListAdapter.WrappedAdapter;
			}

			return null;
		}

		private ListView GetFormsListView()
		{
			// The cell's parent's parent; null when the view is not inside a Forms ListView.
			var formsCell = Element?.Parent?.Parent;
			var formsListView = formsCell as ListView;

			return formsListView;
		}

		private AbsListView GetListView()
		{
			var parent = Parent;

			while (parent != null)
			{
				if (parent is AbsListView listView)
					return listView;

				parent = parent.Parent;
			}

			return null;
		}

		/// <summary>
		/// Climbs to the view whose direct parent is the AbsListView, which is the row root that
		/// GetPositionForView expects.
		/// </summary>
		private View GetListViewItemRoot()
		{
			View view = this;

			while (view != null)
			{
				if (view.Parent is AbsListView)
					return view;

				view = view.Parent as View;
			}

			return null;
		}

		private void OnScrollViewTouch(object sender, View.TouchEventArgs e)
		{
			MotionEventActions action = e.Event.Action;

			if (action == MotionEventActions.Down)
				_scrollViewScrolled = false;

			// When the detector reports the event consumed, the scroll view's own handling is
			// skipped.
			if (_scrollViewGestureDetector.OnTouchEvent(e.Event))
			{
				e.Handled = true;
				return;
			}

			if (action == MotionEventActions.Cancel || action == MotionEventActions.Up)
			{
				if (_scrollViewScrolled)
				{
					e.Handled = true;

					// With content 500 wide and a view 360 wide the scrollable width is 140: a
					// release below ScrollX 140 snaps closed, and at 140 the cell stays open.
					int scrollableWidth = _scrollView.GetChildAt(0).MeasuredWidth - _scrollView.MeasuredWidth;

					if (_scrollView.ScrollX < scrollableWidth)
					{
						Close();
					}
					else
					{
						var listView = GetListView();

						if (listView != null)
						{
							listView.Scroll += OnListViewScroll;

							var formsListView = GetFormsListView();
							formsListView?.SetOpenSwipeViewCellScrollView(ElementTyped);
						}
					}

					return;
				}
			}

			// Unhandled events fall through to the scroll view's own touch handling.
			e.Handled = false;
		}

		/// <summary>
		/// Any list scroll closes this open cell.
		/// </summary>
		private void OnListViewScroll(object sender, AbsListView.ScrollEventArgs e)
		{
			Close();
		}

		private void OnListViewClick(object sender, EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
