/*
 * Defines a check-in view that puts keyboard focus in its badge number entry once the base class's
 * appearing logic has run.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Views.Shared;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public partial class ManualBadgeNoView : CheckInTemplatedView
    {
        public ManualBadgeNoView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // BadgeNoEntry comes from the XAML markup loaded by InitializeComponent.
            BadgeNoEntry.Focus();
        }
    }
}
