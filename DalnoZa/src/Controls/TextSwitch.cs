/*
 * Shows a two-choice switch built from two halves, each a small BoxView beside a Label, and a tap
 * on either half sets IsToggled. Update is the only method that copies property values into those
 * four inner views. The constructor calls it once, and most properties call it from their change
 * callbacks, IsToggled included, so a tap recolours the squares at once. Because IsToggled binds
 * two ways, a tap also writes the choice back to the bound source.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A two-way switch shown as its two captions side by side, each with a small square: the left
    /// one is chosen while IsToggled is true, the right one while it is false. Tapping a caption
    /// chooses it.
    /// </summary>
    public class TextSwitch : ContentView
    {
        /// <summary>
        /// Defaults to true, so the left side starts chosen.
        /// </summary>
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(TextSwitch), true, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty LeftTextProperty =
            BindableProperty.Create(nameof(LeftText), typeof(string), typeof(TextSwitch), null, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty RightTextProperty =
            BindableProperty.Create(nameof(RightText), typeof(string), typeof(TextSwitch), null, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(TextSwitch), null, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        /// <summary>
        /// The font size defaults to 13 here and TextColor to black below; Update applies both to
        /// the two captions alike.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(TextSwitch), 13d, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextSwitch), Color.Black, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        /// <summary>
        /// Both squares share one size, 17 wide by 18 tall by default, and one corner radius.
        /// </summary>
        public static readonly BindableProperty SquareHeightProperty =
            BindableProperty.Create(nameof(SquareHeight), typeof(int), typeof(TextSwitch), 18, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty SquareWidthProperty =
            BindableProperty.Create(nameof(SquareWidth), typeof(int), typeof(TextSwitch), 17, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty FrameCornerRadiusProperty =
            BindableProperty.Create(nameof(FrameCornerRadius), typeof(int), typeof(TextSwitch), 0);
        /// <summary>
        /// Applied to both squares as BoxView.CornerRadius; 0 gives square corners.
        /// </summary>
        public static readonly BindableProperty SquareCornerRadiusProperty =
            BindableProperty.Create(nameof(SquareCornerRadius), typeof(int), typeof(TextSwitch), 0, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty GradientCentrePointProperty =
            BindableProperty.Create(nameof(GradientCentrePoint), typeof(Point), typeof(TextSwitch), default(Point));
        public static readonly BindableProperty GradientRadiusPointProperty =
            BindableProperty.Create(nameof(GradientRadiusPoint), typeof(Point), typeof(TextSwitch), default(Point));
        public static readonly BindableProperty LeftSquareBorderColorProperty =
            BindableProperty.Create(nameof(LeftSquareBorderColor), typeof(Color), typeof(TextSwitch), Color.Default, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        /// <summary>
        /// Update uses this as the left square's fill while the left side is chosen.
        /// </summary>
        public static readonly BindableProperty LeftSquareGradientColor1Property =
            BindableProperty.Create(nameof(LeftSquareGradientColor1), typeof(Color), typeof(TextSwitch), Color.Default, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty LeftSquareGradientColor2Property =
            BindableProperty.Create(nameof(LeftSquareGradientColor2), typeof(Color), typeof(TextSwitch), Color.Default);
        public static readonly BindableProperty RightSquareBorderColorProperty =
            BindableProperty.Create(nameof(RightSquareBorderColor), typeof(Color), typeof(TextSwitch), Color.Default, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        /// <summary>
        /// Update uses this as the right square's fill while the right side is chosen.
        /// </summary>
        public static readonly BindableProperty RightSquareGradientColor1Property =
            BindableProperty.Create(nameof(RightSquareGradientColor1), typeof(Color), typeof(TextSwitch), Color.Default, propertyChanged: (b, o, n) => ((TextSwitch)b).Update());
        public static readonly BindableProperty RightSquareGradientColor2Property =
            BindableProperty.Create(nameof(RightSquareGradientColor2), typeof(Color), typeof(TextSwitch), Color.Default);

        /// <summary>
        /// Created with the instance, so they already exist when the constructor calls Update.
        /// </summary>
        private readonly BoxView _leftSquare = new BoxView();
        private readonly BoxView _rightSquare = new BoxView();
        private readonly Label _leftLabel = new Label { VerticalTextAlignment = TextAlignment.Center };
        private readonly Label _rightLabel = new Label { VerticalTextAlignment = TextAlignment.Center };

        public TextSwitch()
        {
            // The square comes before the caption, 4 units apart. The tap recogniser below covers
            // the whole half, so the square answers taps as well as the caption.
            var left = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 4, Children = { _leftSquare, _leftLabel } };
            var right = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 4, Children = { _rightSquare, _rightLabel } };
            // Tapping the side already chosen sets the same value, which raises no change callback
            // and so changes nothing.
            left.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsToggled = true) });
            right.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsToggled = false) });
            // The two halves sit 10 units apart in one row.
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 10, Children = { left, right } };
            // Needed once here because bindable property defaults do not raise propertyChanged, so
            // no callback has yet copied them into the inner views.
            Update();
        }

        public bool IsToggled { get => (bool)GetValue(IsToggledProperty); set => SetValue(IsToggledProperty, value); }
        public string LeftText { get => (string)GetValue(LeftTextProperty); set => SetValue(LeftTextProperty, value); }
        public string RightText { get => (string)GetValue(RightTextProperty); set => SetValue(RightTextProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public int SquareHeight { get => (int)GetValue(SquareHeightProperty); set => SetValue(SquareHeightProperty, value); }
        public int SquareWidth { get => (int)GetValue(SquareWidthProperty); set => SetValue(SquareWidthProperty, value); }
        public int FrameCornerRadius { get => (int)GetValue(FrameCornerRadiusProperty); set => SetValue(FrameCornerRadiusProperty, value); }
        public int SquareCornerRadius { get => (int)GetValue(SquareCornerRadiusProperty); set => SetValue(SquareCornerRadiusProperty, value); }
        public Point GradientCentrePoint { get => (Point)GetValue(GradientCentrePointProperty); set => SetValue(GradientCentrePointProperty, value); }
        public Point GradientRadiusPoint { get => (Point)GetValue(GradientRadiusPointProperty); set => SetValue(GradientRadiusPointProperty, value); }
        public Color LeftSquareBorderColor { get => (Color)GetValue(LeftSquareBorderColorProperty); set => SetValue(LeftSquareBorderColorProperty, value); }
        public Color LeftSquareGradientColor1 { get => (Color)GetValue(LeftSquareGradientColor1Property); set => SetValue(LeftSquareGradientColor1Property, value); }
        public Color LeftSquareGradientColor2 { get => (Color)GetValue(LeftSquareGradientColor2Property); set => SetValue(LeftSquareGradientColor2Property, value); }
        public Color RightSquareBorderColor { get => (Color)GetValue(RightSquareBorderColorProperty); set => SetValue(RightSquareBorderColorProperty, value); }
        public Color RightSquareGradientColor1 { get => (Color)GetValue(RightSquareGradientColor1Property); set => SetValue(RightSquareGradientColor1Property, value); }
        public Color RightSquareGradientColor2 { get => (Color)GetValue(RightSquareGradientColor2Property); set => SetValue(RightSquareGradientColor2Property, value); }

        /// <summary>
        /// The chosen side's square is filled with its colour; the other is grey.
        /// </summary>
        private void Update()
        {
            // Every Update reapplies all values to both sides, so a change to any one property
            // refreshes the whole control.
            foreach (var label in new[] { _leftLabel, _rightLabel })
            {
                label.FontFamily = FontFamily;
                label.FontSize = FontSize;
                label.TextColor = TextColor;
            }

            _leftLabel.Text = LeftText;
            _rightLabel.Text = RightText;
            // Each Update sets the squares' width, height and corner radius again from the
            // properties.
            foreach (var square in new[] { _leftSquare, _rightSquare })
            {
                square.WidthRequest = SquareWidth;
                square.HeightRequest = SquareHeight;
                square.CornerRadius = SquareCornerRadius;
            }

            // Example: IsToggled true gives the left square LeftSquareGradientColor1 and the right
            // LightGray. False swaps them: the right takes RightSquareGradientColor1 and the left
            // LightGray.
            _leftSquare.Color = IsToggled ? LeftSquareGradientColor1 : Color.LightGray;
            _rightSquare.Color = IsToggled ? Color.LightGray : RightSquareGradientColor1;
        }
    }
}
