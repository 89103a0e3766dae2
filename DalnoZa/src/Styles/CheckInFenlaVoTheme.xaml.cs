/*
 * Resource dictionary whose entries are defined in its paired, build-time-compiled XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInFenlaVoTheme : ResourceDictionary
    {
        public CheckInFenlaVoTheme()
        {
            // Loads those XAML-declared entries into this dictionary.
            InitializeComponent();
        }
    }
}
