/*
 * Exposes MainActivity's static Instance as the current activity, typed as object for shared code.
 */
using DalnoZa.Android.Services;
using DalnoZa.Services;

namespace DalnoZa.Android.Services
{
    public class ActivityService : IActivityService
    {
        public object GetCurrentActivity()
        {
            return MainActivity.Instance;
        }
    }
}
