using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitorConfirmView : CheckInTemplatedView
    {
        /// <summary>
        /// Code-behind only; bindings are compiled against VisitorConfirmViewModel in XAML.
        /// </summary>
        public VisitorConfirmView()
        {
            // Must run first; it builds the XAML tree and compiled bindings.
            InitializeComponent();
        }
    }
}
