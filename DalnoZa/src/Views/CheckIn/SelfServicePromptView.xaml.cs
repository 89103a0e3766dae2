/*
 * Check-in screen built from compiled XAML, with a base class that handles the check-in layout and
 * no logic of its own.
 */
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfServicePromptView : CheckInTemplatedView
    {
        public SelfServicePromptView()
        {
            // Builds the XAML-declared elements; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
