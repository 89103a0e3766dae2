/*
 * Code-behind for a check-in view that builds its XAML layout when constructed and moves keyboard
 * focus to the first-name entry each time the view appears.
 */
using System.Runtime.Versioning;
using DalnoZa.Views.Shared;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfServiceVisitorDetailsView : CheckInTemplatedView
    {
        public SelfServiceVisitorDetailsView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Runs after the base appearing logic, so that logic finishes before focus moves to
            // the entry.
            EntryFirstname.Focus();
        }
    }
}
