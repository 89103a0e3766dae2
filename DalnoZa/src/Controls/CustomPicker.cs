/*
 * Extends Forms' Picker with bindable properties that describe a side image for the platform
 * renderer: the drawable's name, its tint, and its height and width. None of them has a change
 * handler here, so the renderer alone decides when and how they take effect.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A picker that shows the drawable named by Image, tinted and sized as set (0 keeps the
    /// image's own size), at its right edge.
    /// </summary>
    public class CustomPicker : Picker
    {
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(string), typeof(CustomPicker), null);

        public static readonly BindableProperty ImageTintColorProperty =
            BindableProperty.Create(nameof(ImageTintColor), typeof(Color), typeof(CustomPicker), Color.Default);

        /// <summary>
        /// Height and width are separate ints, each defaulting to 0; setting only one leaves the
        /// other at 0.
        /// </summary>
        public static readonly BindableProperty ImageHeightProperty =
            BindableProperty.Create(nameof(ImageHeight), typeof(int), typeof(CustomPicker), 0);

        public static readonly BindableProperty ImageWidthProperty =
            BindableProperty.Create(nameof(ImageWidth), typeof(int), typeof(CustomPicker), 0);

        public string Image
        {
            get => (string)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public Color ImageTintColor
        {
            get => (Color)GetValue(ImageTintColorProperty);
            set => SetValue(ImageTintColorProperty, value);
        }

        public int ImageHeight
        {
            get => (int)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        public int ImageWidth
        {
            get => (int)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }
    }
}
