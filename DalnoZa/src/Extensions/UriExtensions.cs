/*
 * Returns the first non-empty path segment of a URI without its slash, or null for a null URI.
 */
using System;
using System.Linq;

namespace DalnoZa.Extensions
{
    public static class UriExtensions
    {
        public static string GetFirstSegment(this Uri uri)
        {
            if (uri is null)
            {
                return null;
            }

            // Example: path /orders/42/ gives segments "/", "orders/", "42/", and the result is
            // "orders"; a root-only path gives null.
            return uri.Segments.Select(s => s.TrimEnd('/')).Where(s => !string.IsNullOrEmpty(s)).FirstOrDefault();
        }
    }
}
