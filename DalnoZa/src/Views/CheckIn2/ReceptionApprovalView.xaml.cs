using System;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    /// <summary>
    /// Reception approves or rejects the visit with the reception password; no signature is
    /// drawn here, so an empty one is handed on.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceptionApprovalView : CheckInTemplatedView
    {
        public ReceptionApprovalView()
        {
            InitializeComponent();
        }

        private ReceptionApprovalViewModel ViewModel => (ReceptionApprovalViewModel)BindingContext;

        private async void Back_Clicked(object sender, EventArgs e) => await ViewModel.OnBack();

        private async void Approve_Clicked(object sender, EventArgs e) => await Decide(ViewModel.OnApprove);

        private async void Reject_Clicked(object sender, EventArgs e) => await Decide(ViewModel.OnReject);

        private async Task Decide(Func<string, Task> decision)
        {
            SendAutoResetPulse();
            WarningLabel.IsVisible = !await ViewModel.IsPasswordValid();
            if (!WarningLabel.IsVisible)
                await decision(string.Empty);
        }
    }
}
