using System.Collections.Generic;

namespace CBUtilities.ExtensionMethods
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// True when the new value differs from the current one (default equality).
        /// </summary>
        public static bool HasChanged<T>(this T current, T value)
        {
            return !EqualityComparer<T>.Default.Equals(current, value);
        }
    }
}
