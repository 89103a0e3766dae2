/*
 * Code-behind for a compiled Xamarin.Forms XAML page derived from BaseView; construction only
 * loads its markup.
 */
using DalnoZa.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserAboutView : BaseView
    {
        public UserAboutView()
        {
            // Builds the XAML-declared elements; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
