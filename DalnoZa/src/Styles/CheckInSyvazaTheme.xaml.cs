/*
 * Resource dictionary whose entries are defined in its paired, build-time-compiled XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSyvazaTheme : ResourceDictionary
    {
        public CheckInSyvazaTheme()
        {
            // Populates this dictionary from the XAML markup.
            InitializeComponent();
        }
    }
}
