// Stand-in for android.view.View and ViewGroup of Mono.Android: the views of the headless device.
// A view keeps what is set on it (id, text, colours, padding, layout parameters, visibility) and
// its place in the tree; nothing is measured or drawn. A view added to a window's decor view is
// attached to the window, which is when pages shown in it appear (see the Forms renderers).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public interface IViewParent : IJavaObject
	{
		IViewParent Parent { get; }
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		Context context;

		public View (Context context)
		{
			this.context = context;
		}

		public View (Context context, IAttributeSet attrs)
			: this (context)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr)
			: this (context)
		{
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Context Context => context;

		public Android.Content.Res.Resources Resources => context.Resources;

		public int MeasuredWidth { get; private set; }

		public int MeasuredHeight { get; private set; }

		public int Id { get; set; } = -1;

		public IViewParent Parent { get; internal set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public ViewStates Visibility { get; set; }

		public Java.Lang.Object Tag { get; set; }

		public string ContentDescription { get; set; }

		public ImportantForAccessibility ImportantForAccessibility { get; set; }

		public int LabelFor { get; set; }

		public bool SoundEffectsEnabled { get; set; } = true;

		public Drawable Background { get; set; }

		public float Alpha { get; set; } = 1;

		public float ScaleX { get; set; } = 1;

		public float ScaleY { get; set; } = 1;

		public int Left { get; private set; }

		public int Top { get; private set; }

		public int Right { get; private set; }

		public int Bottom { get; private set; }

		public int Width => Right - Left;

		public int Height => Bottom - Top;

		public int PaddingLeft { get; private set; }

		public int PaddingTop { get; private set; }

		public int PaddingRight { get; private set; }

		public int PaddingBottom { get; private set; }

		public float Z { get; private set; }

		public int ScrollX { get; private set; }

		public int ScrollY { get; private set; }

		public OverScrollMode OverScrollMode { get; set; }

		public Animation.StateListAnimator StateListAnimator { get; set; }

		public int MinimumHeight { get; private set; }

		public int MinimumWidth { get; private set; }

		public bool IsAttachedToWindow { get; private set; }

		public event EventHandler Click;

		public event EventHandler<TouchEventArgs> Touch;

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;

		public void SetMinimumWidth (int minWidth) => MinimumWidth = minWidth;

		public virtual void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);

		public virtual void SetBackgroundResource (int resid) => Background = resid == 0 ? null : context?.GetDrawable (resid);

		public void SetZ (float z) => Z = z;

		public void OffsetTopAndBottom (int offset)
		{
			Top += offset;
			Bottom += offset;
		}

		public void Layout (int l, int t, int r, int b)
		{
			var changed = l != Left || t != Top || r != Right || b != Bottom;
			var (oldw, oldh) = (Width, Height);
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			if (Width != oldw || Height != oldh)
				OnSizeChanged (Width, Height, oldw, oldh);
			OnLayout (changed, l, t, r, b);
		}

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);

		/// <summary>
		/// Takes the size in each spec whatever its mode, so an Unspecified spec gives 0; Android's
		/// default measure uses the suggested minimum size (minimum width or height, or the
		/// background's) for an Unspecified spec.
		/// </summary>
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
		}

		protected virtual void OnDraw (Canvas canvas)
		{
		}

		public virtual void Draw (Canvas canvas) => OnDraw (canvas);

		/// <summary>
		/// Does nothing here, as nothing is drawn; on Android it schedules a redraw of the view.
		/// </summary>
		public void Invalidate ()
		{
		}

		/// <summary>
		/// Does nothing here; on Android it schedules a new measure and layout pass of the tree.
		/// </summary>
		public void RequestLayout ()
		{
		}

		public virtual bool OnTouchEvent (MotionEvent e) => false;

		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			var args = new TouchEventArgs (false, e);
			Touch?.Invoke (this, args);
			return args.Handled || OnTouchEvent (e);
		}

		public bool PerformClick ()
		{
			if (Click == null)
				return false;
			Click (this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// Adds to the Click event, so every listener set earlier still runs; Android keeps only
		/// the last listener set.
		/// </summary>
		public void SetOnClickListener (IOnClickListener l) => Click += (sender, e) => l?.OnClick (this);

		/// <summary>
		/// Gives the whole display, as (0, 0, WidthPixels, HeightPixels); on Android the frame
		/// leaves out the status bar and other system decorations.
		/// </summary>
		public void GetWindowVisibleDisplayFrame (Rect outRect)
		{
			var metrics = context?.Resources.DisplayMetrics ?? Android.Content.Res.Resources.System.DisplayMetrics;
			outRect.Set (0, 0, metrics.WidthPixels, metrics.HeightPixels);
		}

		public ViewPropertyAnimator Animate () => new ViewPropertyAnimator (this);

		/// <summary>Runs the action on the main thread, after the work already queued there.</summary>
		public bool Post (Action action) => Android.OS.Looper.MainLooper.Post (action);

		static int nextGeneratedId = 1;

		/// <summary>
		/// The counter is raised before it is read, so the first id given is 2; Android's first is
		/// 1, and it wraps back to 1 before reaching the range of resource ids.
		/// </summary>
		public static int GenerateViewId () => System.Threading.Interlocked.Increment (ref nextGeneratedId);

		public View FindViewById (int id) => FindViewTraversal (id);

		public T FindViewById<T> (int id) where T : View => FindViewTraversal (id) as T;

		internal virtual View FindViewTraversal (int id) => id == Id ? this : null;

		/// <summary>Called once a view inflated from a layout has its children.</summary>
		protected virtual void OnFinishInflate ()
		{
		}

		internal void FinishInflate () => OnFinishInflate ();

		protected virtual void OnAttachedToWindow ()
		{
		}

		protected virtual void OnDetachedFromWindow ()
		{
		}

		internal virtual void DispatchAttachedToWindow ()
		{
			IsAttachedToWindow = true;
			OnAttachedToWindow ();
		}

		internal virtual void DispatchDetachedFromWindow ()
		{
			IsAttachedToWindow = false;
			OnDetachedFromWindow ();
		}

		public interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; }
		}

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & ~(0x3 << 30)) | (int) mode;

			public static int GetSize (int measureSpec) => measureSpec & ~(0x3 << 30);

			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & (0x3 << 30));
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context)
			: base (context)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr)
			: base (context, attrs, defStyleAttr)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		/// <summary>
		/// A child without layout parameters keeps null here; Android gives it the parent's default
		/// layout parameters as it is added.
		/// </summary>
		public void AddView (View child) => AddView (child, -1);

		public void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView (child, -1);
		}

		public virtual void AddView (View child, int index)
		{
			// Android throws IllegalStateException with this message, which Mono.Android surfaces
			// as Java.Lang.IllegalStateException, not InvalidOperationException.
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			children.Insert (index < 0 ? children.Count : index, child);
			OnViewAdded (child);
			if (IsAttachedToWindow)
				child.DispatchAttachedToWindow ();
		}

		public virtual void RemoveView (View view)
		{
			if (!children.Remove (view))
				return;
			view.Parent = null;
			if (view.IsAttachedToWindow)
				view.DispatchDetachedFromWindow ();
		}

		public virtual void OnViewAdded (View child)
		{
		}

		/// <summary>
		/// Does nothing here; Android keeps the flag and clips children to the padding when
		/// drawing.
		/// </summary>
		public void SetClipToPadding (bool clipToPadding)
		{
		}

		/// <summary>The layout parameters a child declares (layout_width, layout_height) for this kind of parent.</summary>
		public virtual LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new MarginLayoutParams (LayoutParams.Size (Context, attrs, "layout_width"), LayoutParams.Size (Context, attrs, "layout_height"));

		internal override View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override void DispatchAttachedToWindow ()
		{
			base.DispatchAttachedToWindow ();
			foreach (var child in children.ToArray ())
				child.DispatchAttachedToWindow ();
		}

		internal override void DispatchDetachedFromWindow ()
		{
			foreach (var child in children.ToArray ())
				child.DispatchDetachedFromWindow ();
			base.DispatchDetachedFromWindow ();
		}

		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public LayoutParams (LayoutParams source)
				: this (source.Width, source.Height)
			{
			}

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			public int Width { get; set; }

			public int Height { get; set; }

			internal static int Size (Context context, IAttributeSet attrs, string name)
			{
				var value = attrs.GetAttributeValue ("http://schemas.android.com/apk/res/android", name);
				switch (value) {
				// A missing layout_width or layout_height, or a theme reference such as
				// "?attr/...", gives WrapContent here; Android throws when either size is missing
				// and resolves theme references.
				case null:
				case "wrap_content":
					return WrapContent;
				case var theme when theme.StartsWith ("?", StringComparison.Ordinal):
					return WrapContent;
				case "match_parent":
				case "fill_parent":
					return MatchParent;
				default:
					return (int) Math.Round (Android.Content.Res.ResourceTable.ToPixels (Android.Content.Res.ResourceTable.Resolve (value), context.Resources.DisplayMetrics));
				}
			}
		}

		[Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height)
				: base (width, height)
			{
			}

			public MarginLayoutParams (LayoutParams source)
				: base (source)
			{
			}

			protected MarginLayoutParams (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
		}
	}

	/// <summary>Animates a view's properties; on the headless device the end values apply at once.</summary>
	[Register ("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;

		internal ViewPropertyAnimator (View view)
		{
			this.view = view;
		}

		public ViewPropertyAnimator Alpha (float value)
		{
			view.Alpha = value;
			return this;
		}

		public ViewPropertyAnimator SetDuration (long duration) => this;

		public ViewPropertyAnimator SetListener (Android.Animation.Animator.IAnimatorListener listener)
		{
			// Android keeps the listener and calls it as the animation starts and ends; here only
			// OnAnimationEnd is called, at once, with a null animator, so it runs before any Alpha
			// chained after this call.
			listener?.OnAnimationEnd (null);
			return this;
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum ImportantForAccessibility
	{
		Auto = 0,
		Yes = 1,
		No = 2,
		NoHideDescendants = 4,
	}

	public enum OverScrollMode
	{
		Always = 0,
		IfContentScrolls = 1,
		Never = 2,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		Left = 3,
		Right = 5,
		Top = 48,
		Bottom = 80,
		CenterVertical = 16,
		CenterHorizontal = 1,
		Center = 17,
		FillVertical = 112,
		FillHorizontal = 7,
		Fill = 119,
		Start = 8388611,
		End = 8388613,
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed partial class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (MotionEventActions action, float x, float y)
		{
			Action = action;
			RawX = x;
			RawY = y;
		}

		public MotionEventActions Action { get; }

		public float RawX { get; }

		public float RawY { get; }
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}
}

namespace Android.Views
{
	[Register ("android/view/GestureDetector", DoNotGenerateAcw = true)]
	public partial class GestureDetector : Java.Lang.Object
	{
		[Register ("android/view/GestureDetector$OnGestureListener", DoNotGenerateAcw = true)]
		public interface IOnGestureListener : IJavaObject
		{
		}

		[Register ("android/view/GestureDetector$SimpleOnGestureListener", DoNotGenerateAcw = true)]
		public partial class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public virtual bool OnDown (MotionEvent e) => false;

			public virtual bool OnSingleTapConfirmed (MotionEvent e) => false;

			public virtual bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
		}
	}

	[Register ("android/view/MenuItem", DoNotGenerateAcw = true)]
	public interface IMenuItem : IJavaObject
	{
		Android.Graphics.Drawables.Drawable Icon { get; }

		IMenuItem SetIcon (Android.Graphics.Drawables.Drawable icon);
	}
}
