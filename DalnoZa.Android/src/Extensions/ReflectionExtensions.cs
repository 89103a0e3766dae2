/*
 * Reaches private members of the Xamarin.Forms Android renderers through reflection. Each member
 * is looked up once, on first use, through a Lazy created in the static constructor. Each public
 * method wraps the lookup and the access in a try/catch that writes a console message and then
 * returns null or does nothing, so a missing member degrades quietly instead of crashing.
 * SetDividerColor is the exception: it uses Java reflection on every call and keeps no cache.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Java.Lang;
using Java.Lang.Reflect;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using Xamarin.Forms.Platform.Android.FastRenderers;

namespace DalnoZa.Android.Extensions
{
    public static class ReflectionExtensions
    {
        #region Fields

        /// <summary>
        /// Each lookup is deferred until its own member is first used, so the cost and any failure
        /// land there and not when the class loads.
        /// </summary>
        private static readonly Lazy<FieldInfo> _buttonRenderer_ButtonLayoutManager;
        private static readonly Lazy<FieldInfo> _buttonLayoutManager_MaintainLegacyMeasurements;
        private static readonly Lazy<FieldInfo> _modalContainer_BackgroundView;
        private static readonly Lazy<MethodInfo> _fontExtensions_ToTypeface;
        private static readonly Lazy<MethodInfo> _navigationPageRenderer_UpdateMenu;
        private static readonly Lazy<FieldInfo> _navigationPageRenderer_Toolbar;
        private static readonly Lazy<FieldInfo> _scrollViewRenderer_hScrollView;
        private static readonly Lazy<MethodInfo> _viewRenderer_MeasureExactly;
        private static readonly Lazy<PropertyInfo> _formsViewPager_EnableGesture;
        private static readonly Lazy<FieldInfo> _carouselPageRenderer_ViewPager;
        private static readonly Lazy<MethodInfo> _flowDirectionExtensions_UpdateHorizontalAlignment;

        #endregion

        /// <summary>
        /// Only wraps each getter in a Lazy. No reflection runs here, so the static constructor
        /// itself cannot fail on a missing member.
        /// </summary>
        static ReflectionExtensions()
        {
            _buttonRenderer_ButtonLayoutManager = new Lazy<FieldInfo>(Get_ButtonRenderer_ButtonLayoutManager);
            _buttonLayoutManager_MaintainLegacyMeasurements = new Lazy<FieldInfo>(Get_ButtonLayoutManager_MaintainLegacyMeasurements);
            _modalContainer_BackgroundView = new Lazy<FieldInfo>(Get_ModalContainer_BackgroundView);
            _fontExtensions_ToTypeface = new Lazy<MethodInfo>(Get_FontExtensions_ToTypeface);
            _navigationPageRenderer_UpdateMenu = new Lazy<MethodInfo>(Get_NavigationPageRenderer_UpdateMenu);
            _navigationPageRenderer_Toolbar = new Lazy<FieldInfo>(Get_NavigationPageRenderer_Toolbar);
            _scrollViewRenderer_hScrollView = new Lazy<FieldInfo>(Get_ScrollViewRenderer_HScrollView);
            _viewRenderer_MeasureExactly = new Lazy<MethodInfo>(Get_ViewRenderer_MeasureExactly);
            _formsViewPager_EnableGesture = new Lazy<PropertyInfo>(Get_FormsViewPager_EnableGesture);
            _carouselPageRenderer_ViewPager = new Lazy<FieldInfo>(Get_CarouselPageRenderer_ViewPager);
            _flowDirectionExtensions_UpdateHorizontalAlignment = new Lazy<MethodInfo>(Get_FlowDirectionExtensions_UpdateHorizontalAlignment);
        }

        #region Getters

        private static FieldInfo Get_ButtonRenderer_ButtonLayoutManager()
        {
            // GetField returns null when the name is not found. The caller then fails on GetValue
            // with a NullReferenceException, which its catch absorbs.
            var field = typeof(Xamarin.Forms.Platform.Android.FastRenderers.ButtonRenderer)
                .GetField("_buttonLayoutManager", BindingFlags.NonPublic | BindingFlags.Instance);
            return field;
        }

        private static FieldInfo Get_ButtonLayoutManager_MaintainLegacyMeasurements()
        {
            var field = typeof(ButtonLayoutManager)
                .GetField("_maintainLegacyMeasurements", BindingFlags.NonPublic | BindingFlags.Instance);
            return field;
        }

        private static FieldInfo Get_ModalContainer_BackgroundView()
        {
            // With throwOnError true, a missing type throws inside the Lazy factory. Lazy caches
            // that exception and rethrows it on every Value access, so every later call lands in
            // the catch again.
            var type = System.Type.GetType("Xamarin.Forms.Platform.Android.AppCompat.Platform+ModalContainer, Xamarin.Forms.Platform.Android", true);
            var field = type.GetField("_backgroundView", BindingFlags.NonPublic | BindingFlags.Instance);
            return field;
        }

        private static MethodInfo Get_FontExtensions_ToTypeface()
        {
            // The parameter-type array selects the ToTypeface overload that takes a single
            // IFontElement.
            var method = typeof(Xamarin.Forms.Platform.Android.FontExtensions)
                .GetMethod("ToTypeface", BindingFlags.Static | BindingFlags.Public, null, new[] { typeof(IFontElement) }, null);
            return method;
        }

        private static MethodInfo Get_NavigationPageRenderer_UpdateMenu()
        {
            var method = typeof(Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer)
                .GetMethod("UpdateMenu", BindingFlags.NonPublic | BindingFlags.Instance);
            return method;
        }

        private static FieldInfo Get_NavigationPageRenderer_Toolbar()
        {
            var field = typeof(Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer)
                .GetField("_toolbar", BindingFlags.NonPublic | BindingFlags.Instance);
            return field;
        }

        private static FieldInfo Get_ScrollViewRenderer_HScrollView()
        {
            var field = typeof(ScrollViewRenderer)
                .GetField("_hScrollView", BindingFlags.NonPublic | BindingFlags.Instance);
            return field;
        }

        private static MethodInfo Get_ViewRenderer_MeasureExactly()
        {
            // MeasureExactly is static, so it is read from one closed generic type,
            // ViewRenderer<View, View>, and invoked with a null target.
            var method = typeof(Xamarin.Forms.Platform.Android.ViewRenderer<Xamarin.Forms.View, global::Android.Views.View>)
                .GetMethod("MeasureExactly", BindingFlags.Static | BindingFlags.NonPublic);
            return method;
        }

        private static PropertyInfo Get_FormsViewPager_EnableGesture()
        {
            var type = System.Type.GetType("Xamarin.Forms.Platform.Android.AppCompat.FormsViewPager,Xamarin.Forms.Platform.Android", true);
            var property = type.GetProperty("EnableGesture", BindingFlags.Instance | BindingFlags.Public);
            return property;
        }

        private static FieldInfo Get_CarouselPageRenderer_ViewPager()
        {
            var field = typeof(Xamarin.Forms.Platform.Android.AppCompat.CarouselPageRenderer)
                .GetField("_viewPager", BindingFlags.NonPublic | BindingFlags.Instance);
            return field;
        }

        private static MethodInfo Get_FlowDirectionExtensions_UpdateHorizontalAlignment()
        {
            var type = System.Type.GetType("Xamarin.Forms.Platform.Android.FlowDirectionExtensions,Xamarin.Forms.Platform.Android", true);
            // A null result from GetMethod makes the later Invoke throw a NullReferenceException,
            // which the caller catches.
            var method = type.GetMethod("UpdateHorizontalAlignment", BindingFlags.Static | BindingFlags.NonPublic);
            return method;
        }

        #endregion

        public static void ModalContainer_BackgroundView_SetColor(this global::Android.Views.View view, global::Android.Graphics.Color color)
        {
            try
            {
                // The view must be the nested ModalContainer instance. Any other object makes
                // GetValue throw, and the colour change is skipped with only a console message.
                var modalContainer_backgroundView = (global::Android.Views.View)_modalContainer_BackgroundView.Value.GetValue(view);
                modalContainer_backgroundView.SetBackgroundColor(color);
            }
            catch
            {
                System.Console.WriteLine("Error getting ModalContainer._backgroundView via reflection.");
            }
        }

        public static Typeface ToTypeface(this IFontElement self)
        {
            try
            {
                // A null target is passed because ToTypeface is static. On failure callers get
                // null and must supply their own typeface.
                return (Typeface)_fontExtensions_ToTypeface.Value.Invoke(null, new object[] { self });
            }
            catch
            {
                System.Console.WriteLine("Error calling FontExtensions.ToTypeface() via reflection.");
                return null;
            }
        }

        public static void UpdateMenu(this Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer self)
        {
            try
            {
                // UpdateMenu takes no parameters, hence the null argument array. It runs on the
                // given renderer instance.
                _navigationPageRenderer_UpdateMenu.Value.Invoke(self, null);
            }
            catch
            {
                System.Console.WriteLine("Error calling NavigationPageRenderer.UpdateMenu() via reflection.");
            }
        }

        public static AndroidX.AppCompat.Widget.Toolbar GetToolbar(this Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer self)
        {
            try
            {
                // Returns null if the field is missing or does not hold an AndroidX Toolbar, and
                // also when the field itself is unset.
                var toolbar = (AndroidX.AppCompat.Widget.Toolbar)_navigationPageRenderer_Toolbar.Value.GetValue(self);
                return toolbar;
            }
            catch
            {
                System.Console.WriteLine("Error calling NavigationPageRenderer._toolbar via reflection.");
                return null;
            }
        }

        public static AHorizontalScrollView GetHorizontalScrollView(this ScrollViewRenderer self)
        {
            try
            {
                // Returns null when the renderer has no such field or it holds another type, and
                // also when the field is simply unset.
                var hScrollView = (AHorizontalScrollView)_scrollViewRenderer_hScrollView.Value.GetValue(self);
                return hScrollView;
            }
            catch
            {
                System.Console.WriteLine("Error calling ScrollViewRenderer._hScrollView via reflection.");
                return null;
            }
        }

        public static void ViewRenderer_MeasureExactly(global::Android.Views.View control, VisualElement element, Context context)
        {
            try
            {
                // The three arguments must match MeasureExactly's parameter list in order. A
                // mismatch throws and is caught.
                _viewRenderer_MeasureExactly.Value.Invoke(null, new object[] { control, element, context });
            }
            catch
            {
                System.Console.WriteLine("Error calling ViewRenderer.MeasureExactly() via reflection.");
            }
        }

        public static void SetDividerColor(this NumberPicker numberPicker, global::Android.Graphics.Color color)
        {
            try
            {
                // The field belongs to the Java NumberPicker class, so Java reflection is used
                // instead of .NET reflection. The declared fields are read again on every call.
                var pickerFields = Java.Lang.Class.FromType(typeof(NumberPicker)).GetDeclaredFields();
                var mSelectionDivider = pickerFields.FirstOrDefault(f => f.Name == "mSelectionDivider");
                // A missing field returns quietly, without the console message the other failures
                // write.
                if (mSelectionDivider == null)
                    return;
                // Accessible must be set before writing a private Java field, or Set throws.
                mSelectionDivider.Accessible = true;
                mSelectionDivider.Set(numberPicker, new ColorDrawable(color));
            }
            catch
            {
                System.Console.WriteLine("Error setting NumberPicker.mSelectionDivider via reflection.");
            }
        }

        public static void SetEnableGesture(this Xamarin.Forms.Platform.Android.AppCompat.CarouselPageRenderer renderer, bool enableGesture)
        {
            try
            {
                // This takes two reflective steps: the renderer's _viewPager field is read, then
                // EnableGesture is set on the pager it holds. A failure in either step leaves
                // gestures unchanged.
                var viewPagerField = _carouselPageRenderer_ViewPager.Value;
                var viewPager = viewPagerField.GetValue(renderer);
                var enableGestureProperty = _formsViewPager_EnableGesture.Value;
                enableGestureProperty.SetValue(viewPager, enableGesture);
            }
            catch
            {
                System.Console.WriteLine("Error setting CarouselPageRenderer._viewPager.EnableGesture via reflection.");
            }
        }

        public static void UpdateHorizontalAlignment(this EditText view, Xamarin.Forms.TextAlignment alignment, bool hasRtlSupport, GravityFlags orMask = default(GravityFlags))
        {
            try
            {
                // orMask defaults to no flags. All four values are passed straight through to the
                // static method.
                _flowDirectionExtensions_UpdateHorizontalAlignment.Value.Invoke(null, new object[] { view, alignment, hasRtlSupport, orMask });
            }
            catch
            {
                System.Console.WriteLine("Error calling FlowDirectionExtensions.UpdateHorizontalAlignment() via reflection.");
            }
        }

        public static void SetButtonLayoutManagerMaintainLegacyMeasurements(this Xamarin.Forms.Platform.Android.FastRenderers.ButtonRenderer renderer, bool maintainLegacyMeasurements)
        {
            try
            {
                // The renderer's layout manager is read first, then its private flag is set. The
                // flag is an instance field, so only this renderer's manager object is changed.
                var buttonLayoutManager = (ButtonLayoutManager)_buttonRenderer_ButtonLayoutManager.Value.GetValue(renderer);
                _buttonLayoutManager_MaintainLegacyMeasurements.Value.SetValue(buttonLayoutManager, maintainLegacyMeasurements);
            }
            catch
            {
                System.Console.WriteLine("Error setting ButtonRenderer._buttonLayoutManager._maintainLegacyMeasurements via reflection.");
            }
        }
    }
}
