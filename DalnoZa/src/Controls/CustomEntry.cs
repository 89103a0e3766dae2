/*
 * Adds two bindable colours to Forms' Entry for a platform renderer to apply to the underline and
 * the caret. Neither property has a change handler here, so any visible effect comes from that
 * renderer.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// An entry whose underline and caret can be coloured; Color.Default keeps the platform's.
    /// </summary>
    public class CustomEntry : Entry
    {
        public static readonly BindableProperty UnderlineColourProperty =
            BindableProperty.Create(nameof(UnderlineColour), typeof(Color), typeof(CustomEntry), Color.Default);

        public static readonly BindableProperty CaretColourProperty =
            BindableProperty.Create(nameof(CaretColour), typeof(Color), typeof(CustomEntry), Color.Default);

        public Color UnderlineColour
        {
            get => (Color)GetValue(UnderlineColourProperty);
            set => SetValue(UnderlineColourProperty, value);
        }

        public Color CaretColour
        {
            get => (Color)GetValue(CaretColourProperty);
            set => SetValue(CaretColourProperty, value);
        }
    }
}
