/*
 * Partial class completed by its paired XAML, compiled at build.
 */
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VelreRiaHiawathaIA750Theme
    {
        /// <summary>
        /// Each new instance loads the markup via InitializeComponent.
        /// </summary>
        public VelreRiaHiawathaIA750Theme() => InitializeComponent();
    }
}
