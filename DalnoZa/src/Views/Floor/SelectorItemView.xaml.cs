/*
 * Grid-derived view whose content comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Floor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectorItemView : Grid
    {
        public SelectorItemView()
        {
            // Builds the XAML-declared content; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
