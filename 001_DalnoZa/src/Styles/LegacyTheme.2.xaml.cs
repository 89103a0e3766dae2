using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlFilePath("Styles/LegacyTheme.xaml")]
    public partial class LegacyTheme : ResourceDictionary
    {
    }
}
