/*
 * Code-behind for a control template whose XAML is compiled at build time; it adds no logic of its
 * own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading;
using Xamarin.Essentials;
using DalnoZa.Extensions;
namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInTemplate : ControlTemplate
    {
        public CheckInTemplate()
        {
            // Generated from the paired XAML markup, this call builds the template's content.
            InitializeComponent();
        }
    }
}
