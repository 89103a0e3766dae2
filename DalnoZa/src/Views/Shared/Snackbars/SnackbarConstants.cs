/*
 * Snackbar timing constants: short and long display intervals of 2500 and 5000 milliseconds, and
 * animate-in and animate-out durations of 200 and 150.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.Shared.Snackbars
{
    public static class SnackbarConstants
    {
        public const int ShortIntervalMs = 2500;

        public const int LongIntervalMs = 5000;

        public const int AnimateInDuration = 200;

        public const int AnimateOutDuration = 150;
    }
}
