using DalnoZa.Models.Core;
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DalnoZa.Views.Floor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorAboutView : BaseView
    {
        public FloorAboutView()
        {
            InitializeComponent();

            // Also set in the XAML root; keeps the modal over full screen so the centered card
            // sizes from this view's width and height.
            ModalStyle = Views.ModalStyle.OverFullScreen;
        }
    }
}
