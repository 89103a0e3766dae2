/*
 * Declares one attached string property, TitleIconName, with a null default and no change
 * callback; reading and using it is left to other code.
 */
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class NavigationPageExtensions
    {
        public static readonly BindableProperty TitleIconNameProperty =
            BindableProperty.CreateAttached("TitleIconName", typeof(string), typeof(NavigationPageExtensions), null);

        public static string GetTitleIconName(BindableObject view) => (string)view.GetValue(TitleIconNameProperty);

        public static void SetTitleIconName(BindableObject view, string value) => view.SetValue(TitleIconNameProperty, value);
    }
}
