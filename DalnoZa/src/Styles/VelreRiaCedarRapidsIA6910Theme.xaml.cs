/*
 * Code-behind whose paired XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRiaCedarRapidsIA6910Theme
    {
        /// <summary>
        /// Loads that compiled markup on construction.
        /// </summary>
        public VelreRiaCedarRapidsIA6910Theme() => InitializeComponent();
    }
}
