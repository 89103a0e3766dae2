/*
 * Defines three attached bindable properties that any BindableObject can carry, and a static
 * getter and setter pair for each. Each getter reads the stored value and casts it back to the
 * type the property was registered with.
 */
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class EditorExtensions
    {
        #region NoBorderStyle

        /// <summary>
        /// Defaults to false, so a view that never sets this reads false from GetNoBorderStyle.
        /// </summary>
        public static readonly BindableProperty NoBorderStyleProperty =
            BindableProperty.CreateAttached("NoBorderStyle",
                typeof(bool), 
                typeof(EditorExtensions),
                false);

        /// <summary>
        /// The unboxing cast relies on the property being registered with typeof(bool).
        /// </summary>
        public static bool GetNoBorderStyle(BindableObject view) => (bool)view.GetValue(NoBorderStyleProperty);

        public static void SetNoBorderStyle(BindableObject view, bool value) => view.SetValue(NoBorderStyleProperty, value);

        #endregion

        #region AutoSizingMinLines

        /// <summary>
        /// The default of -1 is not a valid line count, so it lets readers tell an unset value from
        /// a real minimum.
        /// </summary>
        public static readonly BindableProperty AutoSizingMinLinesProperty =
            BindableProperty.CreateAttached("AutoSizingMinLines",
                typeof(int),
                typeof(EditorExtensions),
                -1);

        public static int GetAutoSizingMinLines(BindableObject view) => (int)view.GetValue(AutoSizingMinLinesProperty);

        public static void SetAutoSizingMinLines(BindableObject view, int value) => view.SetValue(AutoSizingMinLinesProperty, value);
        #endregion

        #region AutoSizingMaxLines

        /// <summary>
        /// Also defaults to -1; no check keeps it at or above AutoSizingMinLines.
        /// </summary>
        public static readonly BindableProperty AutoSizingMaxLinesProperty =
            BindableProperty.CreateAttached("AutoSizingMaxLines",
                typeof(int),
                typeof(EditorExtensions),
                -1);

        public static int GetAutoSizingMaxLines(BindableObject view) => (int)view.GetValue(AutoSizingMaxLinesProperty);

        public static void SetAutoSizingMaxLines(BindableObject view, int value) => view.SetValue(AutoSizingMaxLinesProperty, value);
        #endregion
    }
}
