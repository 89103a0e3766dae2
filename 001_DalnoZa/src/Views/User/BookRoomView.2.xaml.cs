using DalnoZa.Controls;
using DalnoZa.Helpers;
using DalnoZa.Models;
using DalnoZa.Services;
using DalnoZa.ViewModels;
using DalnoZa.ViewModels.User;
using DalnoZa.Views.User.PopViews;
using System;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public partial class BookRoomView : BaseView
    {
        public BookRoomView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            MessagingCenter.Subscribe<InformationPage, BookRoomViewModel>(this, "OpenPage", async (sender, obj) => { await Navigation.PushPopupAsync(new InformationPage(obj)); });
            SetValues();
        }

        /// <summary>
        /// This does nothing unless the binding context is a BookRoomViewModel.
        /// </summary>
        private void SetValues()
        {
            if (BindingContext is BookRoomViewModel viewModel)
            {
                if (StartTimeSpinner is TimeSpinner spinner)
                {
                    // Detach before attaching so that repeated binding-context changes leave one
                    // handler, not a growing stack of duplicates.
                    spinner.PropertyChanged -= StartSpinnerPropertyChanged;
                    spinner.PropertyChanged += StartSpinnerPropertyChanged;
                }

                if (viewModel.StartTime.HasValue)
                    StartTimeSpinner.EndTime = viewModel.StartTime.Value.Add(TimeSpan.FromMinutes(viewModel.SlotMins));

                // Until a start is picked, the end time is floored at TodayTime.
                if (EndTimeSpinner is TimeSpinner endTimeSpinner && viewModel.TodayTime.HasValue)
                    endTimeSpinner.MinTime = viewModel.TodayTime.Value;

                if (TitleEntry is Entry titleEntry)
                    titleEntry.Text = viewModel.Title;

                if (CostCodeEntry is Entry codeEntry)
                    codeEntry.Text = viewModel.CostCode;

                if (ProjectCodeEntry is Entry projectCodeEntry)
                    projectCodeEntry.Text = viewModel.ProjectCode;

                if (NotesEditor is Editor notesEntry)
                    notesEntry.Text = viewModel.Notes;

                if (IsCheckInBusyIndicator is DotActivityIndicator isCheckInBusy)
                    isCheckInBusy.IsRunning = viewModel.IsCheckInBusy;

                if (IsCheckOutBusyIndicator is DotActivityIndicator isCheckOutBusy)
                    isCheckOutBusy.IsRunning = viewModel.IsCheckOutBusy;

                if (IsCancelBusyIndicator is DotActivityIndicator isCancelBusy)
                    isCancelBusy.IsRunning = viewModel.IsCancelBusy;

                if (IsSaveBusyIndicator is DotActivityIndicator isSaveBusy)
                    isSaveBusy.IsRunning = viewModel.IsSaveBusy;

                if (IsReportIssueBusyIndicator is DotActivityIndicator isReportIssueBusy)
                    isReportIssueBusy.IsRunning = viewModel.IsReportIssueBusy;
            }
        }

        private void StartSpinnerPropertyChanged(object  sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Ignore every spinner property except CurrentTime.
            if (e.PropertyName != nameof(TimeSpinner.CurrentTime))
                return;
            if (BindingContext is BookRoomViewModel viewModel)
            {
                if (sender is TimeSpinner startTimeSpinner)
                {
                    viewModel.StartTime = startTimeSpinner.CurrentTime;
                    // A null start clears StartTime but leaves the end spinner's previous minimum
                    // in place.
                    if (EndTimeSpinner is TimeSpinner endTimeSpinner && startTimeSpinner.CurrentTime.HasValue)
                        endTimeSpinner.MinTime = startTimeSpinner.CurrentTime.Value.Add(TimeSpan.FromMinutes(viewModel.SlotMins));
                }
            }
        }
    }
}
