
using Xamarin.Forms;
namespace DalnoZa.Views.CheckIn2
{
    /// <summary>
    /// A check-in view that shows a prompt and lets the user answer it with yes or no
    /// </summary>
    public partial class SelfServicePromptView : CheckInTemplatedView
    {

        public SelfServicePromptView()
        {
            // Builds the XAML label and buttons, whose compiled bindings expect a
            // SelfServicePromptViewModel.
            InitializeComponent();
        }

    }
}
