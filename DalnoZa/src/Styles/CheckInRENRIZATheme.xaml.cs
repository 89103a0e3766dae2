/*
 * Holds the constructor of a XAML-compiled partial class, which loads the content its markup
 * defines.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInRENRIZATheme
    {
        public CheckInRENRIZATheme()
        {
            InitializeComponent();
        }
    }
}
