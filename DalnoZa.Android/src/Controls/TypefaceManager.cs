/*
 * Loads font resources by id and keeps two typefaces, heavy and regular, in lazily created fields.
 */
using System;
using Android.Graphics;
using Android.Util;
using AndroidX.Core.Content.Resources;

using AndroidApp = Android.App;

namespace DalnoZa.Android.Controls
{
    public static class TypefaceManager
    {
        public static Typeface GetTypefaceFromName(int resourceId)
        {
            try
            {
                return ResourcesCompat.GetFont(AndroidApp.Application.Context, resourceId);
            }
            catch (Exception ex)
            {
                // A failed load is logged with its resource id and returns null instead of
                // throwing.
                Log.Error(nameof(TypefaceManager), string.Format("Unable to load typeface '{0}'", resourceId));
                Log.Error(nameof(TypefaceManager), ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// GetTypefaceFromName never throws, so after a failed load Value stays null for good and
        /// the Lazy never retries.
        /// </summary>
        public static Lazy<Typeface> Heavy = new Lazy<Typeface>(() => GetTypefaceFromName(2131296256));
        public static Lazy<Typeface> Regular = new Lazy<Typeface>(() => GetTypefaceFromName(2131296257));
    }
}
