using DalnoZa.Controls;
using DalnoZa.Helpers;
using DalnoZa.Models;
using DalnoZa.ViewModels.User;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlFilePath("Views/User/DeskInformationView.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeskInformationView : BaseView
    {
        private DataTemplate CreateValueItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // If the "ResourceValue" style is missing or isn't a Style, the label keeps
                // default styling rather than failing.
                var label = new Label
                {
                    Style = FindResource("ResourceValue") as Style,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                // Binds to each item's Display property; long text is cut at the end.
                label.SetBinding(Label.TextProperty, "Display");
                return label;
            });
        }

        private DataTemplate CreateSeparatorItemTemplate()
        {
            return new DataTemplate(() => new CustomBoxView
            {
                Style = FindResource("ResourceSeparator") as Style
            });
        }

        /// <summary>
        /// Looks in the view's own resources first, then the application's, so a page-level style
        /// overrides an app-wide one with the same key. Returns null when neither has the key.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
