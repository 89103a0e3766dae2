/*
 * Code-behind for a resource dictionary populated by its compiled XAML at construction.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInBelsaLor6400Theme : ResourceDictionary
    {
        public CheckInBelsaLor6400Theme()
        {
            // Populates the dictionary from the XAML; without this call no keys resolve.
            InitializeComponent();
        }
    }
}
