/*
 * Code-behind for a compiled-XAML Xamarin.Forms view, derived from BaseView, that only loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AndroidNotAvailableView : BaseView
    {
        public AndroidNotAvailableView()
        {
            // Builds the paired XAML's elements; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
