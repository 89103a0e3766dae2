/*
 * Editor renderer that adds two attached options. The first is a no-border style that clears the
 * native background and padding. The second is a pair of minimum and maximum line limits applied
 * while the editor auto-sizes to its text. Both are applied when an element attaches and again
 * whenever one of their properties changes. SetFocusable is also overridden to map
 * IsInAccessibleTree onto the native control's ImportantForAccessibility.
 */
#pragma warning disable 618 // Disable warning for EditorRenderer being deprecated until .NET MAUI is implemented

using System.ComponentModel;
using Android.Content;
using Android.Views;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


[assembly: ExportRenderer(typeof(Editor), typeof(DalnoZa.Android.Renderers.CustomEditorRenderer))]

namespace DalnoZa.Android.Renderers
{
    public class CustomEditorRenderer : EditorRenderer
    {
        public CustomEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                UpdateNoBorderStyle();
                UpdateAutoSizing();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == EditorExtensions.NoBorderStyleProperty.PropertyName)
            {
                UpdateNoBorderStyle();
            }
            else if (e.PropertyName == Editor.AutoSizeProperty.PropertyName ||
                     e.PropertyName == EditorExtensions.AutoSizingMinLinesProperty.PropertyName ||
                     e.PropertyName == EditorExtensions.AutoSizingMaxLinesProperty.PropertyName)
            {
                UpdateAutoSizing();
            }
        }

        /// <summary>
        /// Acts only when NoBorderStyle is true; a false value changes nothing on the control.
        /// </summary>
        private void UpdateNoBorderStyle()
        {
            if (!EditorExtensions.GetNoBorderStyle(Element))
            {
                return;
            }

            var control = Control;
            if (control == null)
            {
                return;
            }

            control.SetBackgroundResource(global::Android.Resource.Color.Transparent);
            control.SetPadding(0, 0, 0, 0);
        }

        /// <summary>
        /// Line limits apply only when AutoSize is TextChanges. Otherwise they are reset to no
        /// limit (0 minimum, int.MaxValue maximum), skipping any call whose value already matches.
        /// </summary>
        private void UpdateAutoSizing()
        {
            var control = Control;
            if (control == null)
            {
                return;
            }

            if (Element.AutoSize != EditorAutoSizeOption.TextChanges)
            {
                if (control.MinLines != 0)
                {
                    control.SetMinLines(0);
                }

                if (control.MaxLines != int.MaxValue)
                {
                    control.SetMaxLines(int.MaxValue);
                }

                return;
            }

            // A value of -1 means no limit: a minimum of -1 becomes 0 lines and a maximum of -1
            // becomes int.MaxValue. Values of 2 and 5 keep the editor between two and five lines.
            var minLines = EditorExtensions.GetAutoSizingMinLines(Element);
            control.SetMinLines(minLines == -1 ? 0 : minLines);

            var maxLines = EditorExtensions.GetAutoSizingMaxLines(Element);
            control.SetMaxLines(maxLines == -1 ? int.MaxValue : maxLines);
        }

        /// <summary>
        /// This is done to override the default ImportanceAccessibility behavior.
        /// </summary>
        protected override void SetFocusable()
        {
            // Returns without changing anything while either the element or the native control is
            // not set.
            if (Element == null || Control == null)
            {
                return;
            }

            // True maps to Yes and false to No. An unset null value maps to Auto, leaving the
            // choice to Android.
            var isInAccessibleTree = (bool?) Element.GetValue(AutomationProperties.IsInAccessibleTreeProperty);
            if (isInAccessibleTree != null)
            {
                Control.ImportantForAccessibility = (isInAccessibleTree.Value
                    ? ImportantForAccessibility.Yes
                    : ImportantForAccessibility.No);
            }
            else
            {
                Control.ImportantForAccessibility = ImportantForAccessibility.Auto;
            }
        }
    }
}
