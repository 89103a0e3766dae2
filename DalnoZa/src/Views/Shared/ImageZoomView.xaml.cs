/*
 * Code-behind that only builds this view's XAML-defined components.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.Shared
{
    public partial class ImageZoomView : BaseView
    {
        public ImageZoomView()
        {
            InitializeComponent();
        }
    }
}
