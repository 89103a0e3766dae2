/*
 * Check-in screen compiled from XAML, whose code-behind only builds the controls declared in its
 * markup.
 */
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitorWaitReceptionView : CheckInTemplatedView
    {
        public VisitorWaitReceptionView ()
        {
            // Named XAML elements stay null until this runs, so it must come first in the
            // constructor.
            InitializeComponent();
        }
    }
}
