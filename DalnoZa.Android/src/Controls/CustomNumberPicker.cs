/*
 * Restyles the number picker's text field. Whenever an EditText child is added, it gets the app's
 * regular typeface at 16sp before the base class attaches it.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace DalnoZa.Android.Controls
{
    public class CustomNumberPicker : NumberPicker
    {
        /// <summary>
        /// The Xamarin runtime uses this constructor when it wraps an existing Java instance, so
        /// the binding needs it.
        /// </summary>
        protected CustomNumberPicker(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public CustomNumberPicker(Context context) : base(context) {  }

        public CustomNumberPicker(Context context, IAttributeSet attrs) : base(context, attrs) {  }

        public CustomNumberPicker(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {  }

        public override void OnViewAdded(View child)
        {
            if (child is EditText editText)
            {
                // TypefaceManager.Regular loads the font on first access, so the first picker
                // created pays the loading cost.
                editText.SetTypeface(TypefaceManager.Regular.Value, TypefaceStyle.Normal);
                editText.SetTextSize(ComplexUnitType.Sp, 16);
            }
            base.OnViewAdded(child);
        }
    }
}
