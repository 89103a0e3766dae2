// Stand-in for Xamarin.Essentials' Platform on Android (the served package throws on this
// runtime): Init keeps the application whose context the other members read.
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        static Application _application;

        public static Context AppContext => _application ?? Application.Context;

        public static void Init(Application application) => _application = application;
    }
}
