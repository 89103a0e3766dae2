namespace DalnoZa.Views.Floor
{
    using DalnoZa.Controls;
    using DalnoZa.Pages.Floor;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookRoomView : BaseView
    {
        /// <summary>
        /// Builds the XAML layout; named elements stay null until this runs.
        /// </summary>
        public BookRoomView() => this.InitializeComponent();
    }
}
