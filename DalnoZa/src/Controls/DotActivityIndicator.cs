/*
 * Builds a hidden horizontal row of three round BoxViews and animates their opacity with one Forms
 * animation. A Color change repaints the dots. A change to IsRunning or IsAppeared aborts any
 * running animation and, if both flags are now true, shows the row and starts it again. Otherwise
 * the row is hidden. The animation repeats only while both flags stay true.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// Three dots that pulse one after another while the indicator is running and its page has
    /// appeared (IsAppeared); otherwise the dots are hidden.
    /// </summary>
    public class DotActivityIndicator : ContentView
    {
        /// <summary>
        /// The same handle is used by AbortAnimation and Commit, so a restart replaces the running
        /// animation instead of adding a second one.
        /// </summary>
        private const string AnimationName = "DotActivityIndicator";
        private const int DotCount = 3;
        /// <summary>
        /// Milliseconds per cycle; 900 / 3 gives each dot a 300 ms third.
        /// </summary>
        private const uint CycleLength = 900;

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(DotActivityIndicator), Color.Default,
                propertyChanged: (bindable, oldValue, newValue) => ((DotActivityIndicator)bindable).UpdateColor());

        public static readonly BindableProperty IsRunningProperty =
            BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(DotActivityIndicator), false,
                propertyChanged: (bindable, oldValue, newValue) => ((DotActivityIndicator)bindable).UpdateAnimation());

        public static readonly BindableProperty IsAppearedProperty =
            BindableProperty.Create(nameof(IsAppeared), typeof(bool), typeof(DotActivityIndicator), false,
                propertyChanged: (bindable, oldValue, newValue) => ((DotActivityIndicator)bindable).UpdateAnimation());

        private readonly BoxView[] _dots = new BoxView[DotCount];
        private readonly StackLayout _layout;

        public DotActivityIndicator()
        {
            _layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 4,
                IsVisible = false
            };

            for (var i = 0; i < DotCount; i++)
            {
                // A corner radius of half the 8-unit size makes each dot a circle.
                _dots[i] = new BoxView { WidthRequest = 8, HeightRequest = 8, CornerRadius = 4 };
                _layout.Children.Add(_dots[i]);
            }

            Content = _layout;
            // Called here because propertyChanged does not fire for the default value, so the dots
            // start gray.
            UpdateColor();
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public bool IsRunning
        {
            get => (bool)GetValue(IsRunningProperty);
            set => SetValue(IsRunningProperty, value);
        }

        public bool IsAppeared
        {
            get => (bool)GetValue(IsAppearedProperty);
            set => SetValue(IsAppearedProperty, value);
        }

        private void UpdateColor()
        {
            // Color.Default falls back to gray.
            var color = Color == Color.Default ? Color.Gray : Color;
            foreach (var dot in _dots)
            {
                dot.Color = color;
            }
        }

        private void UpdateAnimation()
        {
            var animate = IsRunning && IsAppeared;
            _layout.IsVisible = animate;

            // Runs on every flag change, starting or stopping, so a stop always ends the animation
            // and a start never runs twice.
            this.AbortAnimation(AnimationName);
            if (!animate)
            {
                return;
            }

            // Each dot brightens in its own third of the cycle and dims in the next.
            var animation = new Animation();
            for (var i = 0; i < DotCount; i++)
            {
                var dot = _dots[i];
                var start = (double)i / DotCount;
                // Each dot's peak is at v = start + 1/3. For dot 0 (start 0), v = 1/3 gives
                // distance 0 and opacity 1.0, while v = 0 or 2/3 gives distance 1/3 × 3 = 1 and
                // the floor of 0.3. Dot 1 peaks at v = 2/3, and dot 2 peaks at v = 1, the end of
                // the cycle.
                animation.Add(0, 1, new Animation(v => dot.Opacity = 0.3 + 0.7 * System.Math.Max(0, 1 - System.Math.Abs(v - start - 1.0 / DotCount) * DotCount)));
            }

            // Frames are about 16 ms apart over the 900 ms cycle with linear easing. The repeat
            // callback reads both flags again at each cycle's end.
            animation.Commit(this, AnimationName, 16, CycleLength, Easing.Linear, repeat: () => IsRunning && IsAppeared);
        }
    }
}
