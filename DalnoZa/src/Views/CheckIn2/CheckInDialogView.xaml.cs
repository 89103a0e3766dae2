using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    /// <summary>
    /// A list to pick one item from, over the check-in page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInDialogView : BaseView
    {
        public CheckInDialogView()
        {
            InitializeComponent();
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((CheckInDialogViewModel)BindingContext).ItemTappedCommand.Execute(e);
        }
    }
}
