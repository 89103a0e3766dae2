using Xamarin.Forms;
using DalnoZa.Controls;
using DalnoZa.Managers;
using DalnoZa.Messages;
using DalnoZa.Resources;
using DalnoZa.Models;
using ZXing.Net.Mobile.Forms;
using DalnoZa.Commands;
using DalnoZa.Views.Shared;
using DalnoZa.API;
using DalnoZa.CheckIn;
using ZXing;
using static DalnoZa.CheckIn.CheckInParameterManager;
using DalnoZa.CheckIn.Events;
using Xamarin.Essentials;
using DalnoZa.Views.Shared.ResultView;
using DalnoZa.CheckIn.Pass;

namespace DalnoZa.Views.CheckIn2
{
    public partial class SelfServiceHostSearchView : CheckInTemplatedView
    {
        public SelfServiceHostSearchView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs every time the view is shown, not just on first construction.
        /// </summary>
        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Focus the host-name entry each time the view appears, so a guest can start typing
            // straight away without tapping the field first.
            EntryHostName.Focus();
        }
    }
}
