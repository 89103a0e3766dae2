/*
 * Abstract base for Lottie value callbacks: an Element holding a KeyPath string, so instances can
 * be parented and bound like other Forms elements. Key paths equal by ordinal comparison are
 * ignored by the setter.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    public abstract class LottieValueCallback : Element
    {
        public static readonly BindableProperty KeyPathProperty =
            BindableProperty.Create(
                nameof(KeyPath),
                typeof(string),
                typeof(LottieValueCallback),
                defaultBindingMode: BindingMode.OneTime);

        public string KeyPath
        {
            get => (string)GetValue(KeyPathProperty);
            set
            {
                if (string.Equals(KeyPath, value, StringComparison.Ordinal))
                    return;

                SetValue(KeyPathProperty, value);
                OnPropertyChanged(nameof(KeyPath));
            }
        }
    }
}
