using DalnoZa.Controls;
using DalnoZa.CustomEventArgs;
using DalnoZa.Models.Settings;
using DalnoZa.ViewModels.User;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Lets the user pick a desk or room to book, either from a list or from a floorplan with pins.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskSelectorView : BaseView
    {
        /// <summary>
        /// Builds the row template for the list of bookable spaces.
        /// </summary>
        private static DataTemplate CreateItemTemplate()
        {
            // The factory runs for every cell created, so rows never share one item view instance.
            return new DataTemplate(() =>
            {
                var cell = new ViewCell();
                cell.View = new BookDeskSelectorItemView();
                return cell;
            });
        }
    }
}
