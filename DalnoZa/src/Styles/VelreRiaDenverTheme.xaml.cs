/*
 * Partial class whose content comes from its build-compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRiaDenverTheme
    {
        /// <summary>
        /// Construction just loads that markup.
        /// </summary>
        public VelreRiaDenverTheme() => InitializeComponent();
    }
}
