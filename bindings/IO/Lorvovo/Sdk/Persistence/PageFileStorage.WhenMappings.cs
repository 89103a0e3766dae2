using Android.Runtime;

namespace IO.Lorvovo.Sdk.Persistence
{
    public sealed partial class PageFileStorage
    {

        public sealed partial class WhenMappings
        {
        }
    }
}
