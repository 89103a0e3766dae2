/*
 * Code-behind for a compiled XAML view derived from CheckInTemplatedView, which only loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivitySaveView : CheckInTemplatedView
    {
        public ActivitySaveView()
        {
            // Builds the elements declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
