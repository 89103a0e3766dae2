/*
 * Code-behind for the image filter chip, a Grid whose layout comes from compiled XAML loaded in
 * the constructor.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Chips
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterChipImage : Grid
    {
        public FilterChipImage()
        {
            InitializeComponent();
        }
    }
}
