using DalnoZa.Models.DataServices;
using DalnoZa.Models.DataServices.Mock;
using DalnoZa.Services;
using DalnoZa.ViewModels;
using DalnoZa.Views.Lookup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace DalnoZa.Views.CheckIn
{
    [XamlFilePath("Views/CheckIn/CheckInQrPromptView.xaml")]
    public partial class CheckInQrPromptView : CheckInTemplatedView
    {
        public CheckInQrPromptView()
        {
            // Builds the XAML layout; bindings expect a CheckInQrPromptViewModel as
            // BindingContext.
            InitializeComponent();
        }
    }
}
