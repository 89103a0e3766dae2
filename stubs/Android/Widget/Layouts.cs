// Stand-in for the layouts and other widgets of Mono.Android that the Android head names
// (android.widget.*): containers keep their children and layout parameters, pickers their values.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context)
			: base (context)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context)
			: base (context)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public enum LayoutRules
	{
		CenterHorizontal = 14,
		AlignParentStart = 20,
		AlignParentEnd = 21,
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context)
			: base (context)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (LayoutParams.Size (Context, attrs, "layout_width"), LayoutParams.Size (Context, attrs, "layout_height"));

		[Register ("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : MarginLayoutParams
		{
			readonly HashSet<LayoutRules> rules = new HashSet<LayoutRules> ();

			public LayoutParams (int w, int h)
				: base (w, h)
			{
			}

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			public void AddRule (LayoutRules verb) => rules.Add (verb);

			public void RemoveRule (LayoutRules verb) => rules.Remove (verb);
		}
	}

	[Register ("android/widget/GridLayout", DoNotGenerateAcw = true)]
	public partial class GridLayout : ViewGroup
	{
		public static readonly Alignment Fill = new Alignment ();
		public static readonly Alignment Center = new Alignment ();

		public GridLayout (Context context)
			: base (context)
		{
		}

		protected GridLayout (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int ColumnCount { get; set; }

		public int RowCount { get; set; }

		public static Spec InvokeSpec (int start) => new Spec (start, 1);

		/// <summary>
		/// The alignment and weight are dropped here; Android keeps them in the spec to place and
		/// size the child in its cell.
		/// </summary>
		public static Spec InvokeSpec (int start, Alignment alignment) => new Spec (start, 1);

		public static Spec InvokeSpec (int start, Alignment alignment, float weight) => new Spec (start, 1);

		public static Spec InvokeSpec (int start, int size, Alignment alignment) => new Spec (start, size);

		[Register ("android/widget/GridLayout$Alignment", DoNotGenerateAcw = true)]
		public partial class Alignment : Java.Lang.Object
		{
		}

		[Register ("android/widget/GridLayout$Spec", DoNotGenerateAcw = true)]
		public partial class Spec : Java.Lang.Object
		{
			internal Spec (int start, int size)
			{
				Start = start;
				Size = size;
			}

			internal int Start { get; }

			internal int Size { get; }
		}

		[Register ("android/widget/GridLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (Spec rowSpec, Spec columnSpec)
				: base (WrapContent, WrapContent)
			{
				RowSpec = rowSpec;
				ColumnSpec = columnSpec;
			}

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			public Spec RowSpec { get; set; }

			public Spec ColumnSpec { get; set; }
		}
	}

	[Register ("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
	public partial class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context)
			: base (context)
		{
		}

		protected HorizontalScrollView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Does nothing here, so ScrollX stays as it was; Android scrolls the content to x with an
		/// animation.
		/// </summary>
		public void SmoothScrollTo (int x, int y)
		{
		}
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : View
	{
		public ImageView (Context context)
			: base (context)
		{
		}

		public ImageView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Drawable Drawable { get; private set; }

		public ColorStateList ImageTintList { get; set; }

		public ScaleType GetScaleType () => scaleType;

		public virtual void SetScaleType (ScaleType scaleType) => this.scaleType = scaleType;

		ScaleType scaleType = ScaleType.FitCenter;

		public virtual void SetImageDrawable (Drawable drawable) => Drawable = drawable;

		[Register ("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
		public sealed partial class ScaleType : Java.Lang.Enum
		{
			public static readonly ScaleType CenterCrop = new ScaleType ();
			public static readonly ScaleType FitCenter = new ScaleType ();
			public static readonly ScaleType FitXy = new ScaleType ();

			ScaleType ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	[Register ("android/widget/NumberPicker", DoNotGenerateAcw = true)]
	public partial class NumberPicker : LinearLayout
	{
		int value;

		public NumberPicker (Context context)
			: base (context)
		{
		}

		public NumberPicker (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		public NumberPicker (Context context, IAttributeSet attrs, int defStyleAttr)
			: base (context, attrs)
		{
		}

		protected NumberPicker (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int MinValue { get; set; }

		public int MaxValue { get; set; }

		public bool WrapSelectorWheel { get; set; }

		public string [] GetDisplayedValues () => displayedValues;

		string [] displayedValues;

		public void SetDisplayedValues (string [] values) => displayedValues = values;

		public int Value {
			get => value;
			// Always clamps to the range: with MinValue 0 and MaxValue 9, setting 12 gives 9 and
			// setting -3 gives 0. Android wraps the value round the range instead when
			// WrapSelectorWheel is set, and re-clamps the current value when MinValue or MaxValue
			// changes, which this property does not.
			set => this.value = Math.Max (MinValue, Math.Min (MaxValue, value));
		}

		public event EventHandler<ValueChangeEventArgs> ValueChanged;

		public class ValueChangeEventArgs : EventArgs
		{
			public ValueChangeEventArgs (NumberPicker picker, int oldVal, int newVal)
			{
				Picker = picker;
				OldVal = oldVal;
				NewVal = newVal;
			}

			public NumberPicker Picker { get; }

			public int OldVal { get; }

			public int NewVal { get; }
		}
	}

	public interface IListAdapter : IJavaObject
	{
	}

	public interface IWrapperListAdapter : IListAdapter
	{
		IListAdapter WrappedAdapter { get; }
	}

	[Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract partial class AbsListView : ViewGroup
	{
		protected AbsListView (Context context)
			: base (context)
		{
		}

		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public virtual IListAdapter Adapter { get; set; }

		public event EventHandler<ScrollEventArgs> Scroll;

		/// <summary>
		/// Always gives -1 here; Android returns the adapter position of the list item holding the
		/// view.
		/// </summary>
		public int GetPositionForView (View view) => -1;

		/// <summary>
		/// Gives the position itself here; Android asks the adapter for the item's id.
		/// </summary>
		public long GetItemIdAtPosition (int position) => position;

		/// <summary>
		/// Always false here; Android calls the item-click listener and returns true when one is
		/// set.
		/// </summary>
		public bool PerformItemClick (View view, int position, long id) => false;

		public class ScrollEventArgs : EventArgs
		{
		}
	}

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public partial class ListView : AbsListView
	{
		public ListView (Context context)
			: base (context)
		{
		}

		protected ListView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
