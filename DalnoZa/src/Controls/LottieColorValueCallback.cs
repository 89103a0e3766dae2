/*
 * Bindable element that pairs a Lottie key path with a Color value. The setter ignores equal
 * values and raises PropertyChanged, which LottieValueCallbacks passes on as a change to its
 * Callbacks.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    
    public class LottieColorValueCallback : LottieValueCallback
    {
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(
                nameof(Color),
                typeof(Color),
                typeof(LottieColorValueCallback),
                defaultBindingMode: BindingMode.OneTime);

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set
            {
                if (Equals(Color, value))
                    return;

                SetValue(ColorProperty, value);
                OnPropertyChanged(nameof(Color));
            }
        }
    }
}
