// Stand-in for Xamarin.Forms.RootCheck (no registry serves it). It inspects the device the app runs
// on; the stand-in device is not rooted.
namespace Xamarin.Forms.RootCheck
{
    public class RootCheck
    {
        public static RootCheck Current { get; } = new RootCheck();

        public bool IsDeviceRooted() => false;
    }
}
