using Xamarin.Forms;

using DalnoZa.Resources;
using DalnoZa.Views;
using DalnoZa.Controls;
using DalnoZa.Repositories.Services;
using DalnoZa.Models.DatabaseModels;
using DalnoZa.Models.Other;
using DalnoZa.Models.APIModels.Request;
using DalnoZa.Models.APIModels.Response.Status200OK;
using DalnoZa.Repositories.APIs;

namespace DalnoZa.Views.User
{
    public partial class RoomInformationView : BaseView
    {
        private DataTemplate CreateDisplayItemTemplate()
        {
            // The factory runs once per rendered item, so each entry gets its own Label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = FindResourceStyle("ResourceValue"),
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                // Binds to a property named "Display" on each item.
                label.SetBinding(Label.TextProperty, "Display");
                return label;
            });
        }

        private DataTemplate CreateSeparatorTemplate()
        {
            return new DataTemplate(() => new CustomBoxView
            {
                Style = FindResourceStyle("ResourceSeparator")
            });
        }

        /// <summary>
        /// Looks in this view's own resources first, then in the application-wide ones, so a style
        /// defined on the page wins over a global one with the same key. Returns null when neither
        /// has the key, or when the value found is not a Style.
        /// </summary>
        private Style FindResourceStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as Style;

            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
                return value as Style;

            return null;
        }
    }
}
