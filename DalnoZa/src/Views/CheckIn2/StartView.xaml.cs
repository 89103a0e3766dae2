/*
 * Code-behind for a compiled-XAML view derived from CheckInTemplatedView that loads its markup
 * when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartView : CheckInTemplatedView
    {
        public StartView()
        {
            // Named XAML elements stay null until this generated method runs.
            InitializeComponent();
        }
    }
}
