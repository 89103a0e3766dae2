/*
 * Check-in view that loads its markup layout and, on appearing, moves keyboard focus to the
 * host-name entry field.
 */
using Xamarin.Forms;
using DalnoZa.Controls;
using DalnoZa.Resources;
using ZXing.Net.Mobile.Forms;
using DalnoZa.Views.Shared;
using ZXing;
using Xamarin.Essentials;

namespace DalnoZa.Views.CheckIn2
{
    public partial class SelfServiceHostSearchView : CheckInTemplatedView
    {
        public SelfServiceHostSearchView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Placed after the base call, so the base appearing logic runs first.
            EntryHostName.Focus();
        }
    }
}
