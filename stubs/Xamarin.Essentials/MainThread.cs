// Stand-in for Xamarin.Essentials' MainThread (the served package throws on this runtime): it asks
// the Forms core, so it agrees with the main thread that the platform's Forms backend runs.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                Device.BeginInvokeOnMainThread(action);
        }
    }
}
