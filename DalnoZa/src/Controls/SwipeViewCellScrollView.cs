using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A list row that scrolls sideways to uncover OverscrollWidth more of its content (its
    /// actions); the platform renderer snaps it open or shut and keeps one row of a list open.
    /// </summary>
    public class SwipeViewCellScrollView : ScrollView
    {
        public static readonly BindableProperty OverscrollWidthProperty =
            BindableProperty.Create(nameof(OverscrollWidth), typeof(double), typeof(SwipeViewCellScrollView), 0d);

        public SwipeViewCellScrollView()
        {
            Orientation = ScrollOrientation.Horizontal;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
        }

        public double OverscrollWidth
        {
            get => (double)GetValue(OverscrollWidthProperty);
            set => SetValue(OverscrollWidthProperty, value);
        }
    }
}
