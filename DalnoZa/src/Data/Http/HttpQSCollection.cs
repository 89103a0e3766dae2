using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// The parameters of a query string. ToString writes them as name=value pairs joined by '&amp;',
    /// both escaped, and ParseQueryString reads such a string back. Names ignore case.
    /// </summary>
    public class HttpQSCollection : Dictionary<string, string>
    {
        public HttpQSCollection() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>
        /// Adds a value that is not a string in its invariant form, e.g. 12 as "12".
        /// </summary>
        public void Add(string name, object value)
        {
            base.Add(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads "a=1&amp;b=x%20y" (a leading '?' is skipped); a '+' stands for a space, and a name
        /// that comes twice keeps its last value.
        /// </summary>
        public static HttpQSCollection ParseQueryString(string query)
        {
            var collection = new HttpQSCollection();
            foreach (var pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                collection[Unescape(parts[0])] = parts.Length > 1 ? Unescape(parts[1]) : string.Empty;
            }
            return collection;
        }

        private static string Unescape(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }

        /// <summary>
        /// A null value is written as an empty one: "name=".
        /// </summary>
        public override string ToString()
        {
            return string.Join("&", this.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }
    }
}
