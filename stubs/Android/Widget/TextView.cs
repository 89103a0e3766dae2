// Stand-in for the text widgets of Mono.Android (android.widget.TextView, EditText, Button,
// CompoundButton, ToggleButton, Switch): each keeps its text, hint, colours and state; a toggle
// raises CheckedChange when its state changes. Nothing is drawn.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		Drawable [] compoundDrawables = new Drawable [4];

		public TextView (Context context)
			: base (context)
		{
		}

		public TextView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr)
			: this (context, attrs)
		{
		}

		protected TextView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public string Text { get; set; }

		public Java.Lang.ICharSequence TextFormatted {
			get => Text == null ? null : new Java.Lang.String (Text);
			set => Text = value?.ToString ();
		}

		public string Hint { get; set; }

		public GravityFlags Gravity { get; set; }

		public PaintFlags PaintFlags { get; set; }

		public Color CurrentTextColor { get; private set; }

		public Typeface Typeface { get; private set; }

		public float TextSize { get; private set; }

		public int MinLines { get; private set; }

		public int MaxLines { get; private set; } = int.MaxValue;

		public ColorStateList CompoundDrawableTintList { get; set; }

		public void SetTextColor (Color color) => CurrentTextColor = color;

		/// <summary>
		/// The style is ignored here; Android applies it, faking bold or italic when the typeface
		/// lacks it.
		/// </summary>
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;

		/// <summary>
		/// Stores the number as given and ignores the unit; Android converts it to pixels with the
		/// display metrics, so TextSize there reads in pixels (18 Sp at a scaled density of 2 reads
		/// 36).
		/// </summary>
		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = size;

		public void SetIncludeFontPadding (bool includepad)
		{
		}

		public void SetTextIsSelectable (bool selectable)
		{
		}

		public void SetTextCursorDrawable (int drawable)
		{
		}

		public void SetMinLines (int minLines) => MinLines = minLines;

		public void SetMaxLines (int maxLines) => MaxLines = maxLines;

		public void SetMinHeight (int minPixels) => SetMinimumHeight (minPixels);

		public void SetMinWidth (int minPixels) => SetMinimumWidth (minPixels);

		public Drawable [] GetCompoundDrawables () => (Drawable []) compoundDrawables.Clone ();

		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom)
		{
			compoundDrawables = new [] { left, top, right, bottom };
		}
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public partial class EditText : TextView
	{
		public EditText (Context context)
			: base (context)
		{
		}

		public EditText (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected EditText (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public partial class Button : TextView
	{
		public Button (Context context)
			: base (context)
		{
		}

		public Button (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected Button (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract partial class CompoundButton : Button
	{
		bool isChecked;

		protected CompoundButton (Context context)
			: base (context)
		{
		}

		protected CompoundButton (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}
	}

	[Register ("android/widget/ToggleButton", DoNotGenerateAcw = true)]
	public partial class ToggleButton : CompoundButton
	{
		public ToggleButton (Context context)
			: base (context)
		{
		}

		public ToggleButton (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected ToggleButton (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/widget/Switch", DoNotGenerateAcw = true)]
	public partial class Switch : CompoundButton
	{
		public Switch (Context context)
			: base (context)
		{
		}

		protected Switch (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Drawable ThumbDrawable { get; set; }

		public Drawable TrackDrawable { get; set; }
	}
}
