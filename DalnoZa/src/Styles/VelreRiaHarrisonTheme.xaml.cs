/*
 * Code-behind for markup that XamlCompilation compiles during the build.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRiaHarrisonTheme
    {
        /// <summary>
        /// The generated InitializeComponent applies that markup.
        /// </summary>
        public VelreRiaHarrisonTheme() => InitializeComponent();
    }
}
