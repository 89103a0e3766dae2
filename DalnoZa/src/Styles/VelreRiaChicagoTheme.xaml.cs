/*
 * Code-behind pairing this partial class with its compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRiaChicagoTheme
    {
        /// <summary>
        /// The generated InitializeComponent loads the markup.
        /// </summary>
        public VelreRiaChicagoTheme() => InitializeComponent();
    }
}
