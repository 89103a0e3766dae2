/*
 * Writes ScrollView.ContentSize through reflection, looking up its PropertyInfo once, lazily, and
 * caching the result.
 */
using System;
using System.Reflection;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class ReflectionExtensions
    {
        /// <summary>
        /// Lazy runs the lookup on the first SetContentSize call; a failed lookup caches null and
        /// is not retried.
        /// </summary>
        private static readonly Lazy<PropertyInfo> _scrollView_ContentSize = new Lazy<PropertyInfo>(Get_ScrollView_ContentSize);

        private static PropertyInfo Get_ScrollView_ContentSize()
        {
            try
            {
                var result = typeof(ScrollView).GetProperty("ContentSize", BindingFlags.Instance | BindingFlags.Public);

                if (result == null)
                {
                    // Sends a missing property into the catch, so both kinds of failure end in the
                    // same log message.
                    throw new Exception();
                }

                return result;
            }
            catch
            {
                Console.WriteLine("Unable to get property info for ScrollView.ContentSize.");

                return null;
            }
        }

        public static void SetContentSize(this ScrollView self, Size size)
        {
            try
            {
                // A null cached PropertyInfo makes this throw; the catch logs the error, so the
                // call becomes a no-op for the caller.
                _scrollView_ContentSize.Value.SetValue(self, size);
            }
            catch
            {
                Console.WriteLine("Error setting ScrollView.ContentSize via reflection.");
            }
        }
    }
}
