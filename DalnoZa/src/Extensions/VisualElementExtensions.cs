using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class VisualElementExtensions
    {
        /// <summary>
        /// Slides the element sideways to x, keeping its vertical translation.
        /// </summary>
        public static Task<bool> TranslateXTo(this VisualElement view, double x, uint duration = 250)
        {
            return view.TranslateTo(x, view.TranslationY, duration);
        }
    }
}
