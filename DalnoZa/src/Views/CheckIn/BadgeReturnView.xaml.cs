/*
 * Code-behind for a compiled XAML check-in view; it only loads its markup.
 */
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BadgeReturnView : CheckInTemplatedView
    {
        public BadgeReturnView()
        {
            // Builds the elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
