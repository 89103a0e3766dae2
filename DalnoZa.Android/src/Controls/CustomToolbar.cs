/*
 * A toolbar that routes its title to a separate TextView found after inflation. It labels image
 * children for accessibility using the current page's title icon name, and chooses back or close
 * icon and accessibility text for the navigation button. Title text and colour go to that
 * TextView, so those setters do nothing to the title if the layout lacks it.
 */
using System;
using Java.Interop;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;

using AndroidPlatform = Xamarin.Forms.Platform.Android;
using DalnoZa.Android.Renderers;
using DalnoZa.Extensions;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using DalnoZa.Resources;
using Java.Lang;
using Xamarin.Forms.Platform.Android;

namespace DalnoZa.Android.Controls
{
    /// <summary>
    /// Gives the class a fixed Java name, so layout XML can refer to it.
    /// </summary>
    [Register("dalnoza.android.controls.CustomToolbar")]
    public class CustomToolbar : AndroidX.AppCompat.Widget.Toolbar
    {
        #region Constructors

        protected CustomToolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public CustomToolbar(Context context) : base(context) { }

        public CustomToolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public CustomToolbar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        #endregion

        private TextView _title;

        public override void AddView(global::Android.Views.View child, int index)
        {
            if (child is ImageView)
            {
                // An ImageView added without layout parameters is centred. One that already has
                // parameters keeps them.
                if (child.LayoutParameters == null)
                {
                    child.LayoutParameters = new AndroidX.AppCompat.Widget.Toolbar.LayoutParams((int)(GravityFlags.CenterHorizontal | GravityFlags.Center));
                }

                // The image gets a content description only when the toolbar's parent is a
                // NavigationPageRenderer with a current page, and that page has a non-empty title
                // icon name.
                if (Parent is Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer navigationPageRenderer && navigationPageRenderer.Element?.CurrentPage is Page currentPage)
                {
                    var iconName = NavigationPageExtensions.GetTitleIconName(currentPage);
                    if (!string.IsNullOrEmpty(iconName))
                    {
                        child.ContentDescription = iconName;
                    }
                }
            }

            base.AddView(child, index);
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            // Stores the child TextView with this numeric id. If the inflated layout has no such
            // view, _title stays null.
            _title = FindViewById<TextView>(2131362142);
        }

        public override Java.Lang.ICharSequence TitleFormatted
        {
            get => _title?.TextFormatted;
            // The text goes only to _title, not to the base toolbar. A null value becomes an empty
            // string.
            set
            {
                var newValue = value?.ToString() ?? "";
                if (_title != null)
                    _title.Text = newValue;
            }
        }

        public override void SetTitleTextColor(int color)
        {
            base.SetTitleTextColor(color);

            // The int is an ARGB colour. The same colour tints _title and, with SrcAtop, the
            // navigation icon.
            var c = new global::Android.Graphics.Color(color);
            if (_title != null)
                _title.SetTextColor(c);
            if (NavigationIcon != null)
                NavigationIcon.SetColorFilter(c, PorterDuff.Mode.SrcAtop);
        }

        public override Drawable NavigationIcon
        {
            get => base.NavigationIcon;
            set
            {
                Drawable closeButtonDrawableOverride = null;
                // A null icon asks the parent renderer for a close-button drawable. With a null
                // icon and an override present, the toolbar shows the close drawable with the
                // close label. A non-null icon, or null with no override, gives the back label.
                if (value == null)
                {
                    closeButtonDrawableOverride = (Parent as CustomNavigationPageRenderer)?.CheckForCloseButtonDrawableOverride();
                }

                base.NavigationIcon = closeButtonDrawableOverride ?? value;
                base.NavigationContentDescription = closeButtonDrawableOverride == null ? Strings.Toolbar_BackButton_AccessibilityName : Strings.Toolbar_CloseButton_AccessibilityName;
            }
        }

        public override Java.Lang.ICharSequence NavigationContentDescriptionFormatted
        {
            get => base.NavigationContentDescriptionFormatted;
            set
            {
                Java.Lang.ICharSequence passedValue = value;
                // A null description is replaced with the back-button label, so the navigation
                // button always has accessible text.
                if (value == null)
                {
                    passedValue = new Java.Lang.String(Strings.Toolbar_BackButton_AccessibilityName);
                }

                base.NavigationContentDescriptionFormatted = passedValue;
            }
        }
    }
}
