using DalnoZa.Controls;
using DalnoZa.Extensions;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookRoomView : BaseView
    {
        public BookRoomView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            IsSaveBusyIndicator.IsAppeared = true;
            IsCancelBusyIndicator.IsAppeared = true;

            IsCheckInBusyIndicator.IsAppeared = true;
            IsCheckOutBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            IsSaveBusyIndicator.IsAppeared = false;
            IsCancelBusyIndicator.IsAppeared = false;

            IsCheckInBusyIndicator.IsAppeared = false;
            IsCheckOutBusyIndicator.IsAppeared = false;
        }

        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = this.GetSafeAreaInsets();
            // Only the left and right insets become margins; top and bottom are not applied here.
            ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }

        async void StartTime_Clicked(object sender, EventArgs e)
        {
            // Only one spinner is open at a time: if the end spinner is open and the start one
            // closed, both animate together so the start opens while the end closes. Otherwise
            // only the start spinner toggles.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Add(0, 1, endTimeSpinnerAnimation);
                // Both handlers share one animation name, so a new tap replaces a spinner
                // animation still running.
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        Animation GetStartTimeSpinnerAnimation()
        {
            if (IsStartTimeSpinnerShowing())
            {
                // The spinner is hidden before its row shrinks. On opening it is shown only in the
                // finished callback, once the row has reached full height.
                StartTimeSpinner.IsVisible = false;

                // Collapses from the current row height, so a half-open row shrinks from where it
                // is rather than jumping.
                return new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, StartTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, 0, StartTimeSpinner.HeightRequest, finished: () =>
                {
                    StartTimeSpinner.IsVisible = true;
                });
            }
        }

        /// <summary>
        /// Row height is the open state, so a row part-way through animating counts as showing.
        /// </summary>
        bool IsStartTimeSpinnerShowing() => StartTimeSpinnerRow.Height.Value > 0;

        async void EndTime_Clicked(object sender, EventArgs e)
        {
            // Mirrors StartTime_Clicked: opening the end spinner while the start one is open
            // closes the start one in the same animation.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Add(0, 1, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                var animation = new Animation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0, 1, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;

                return new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, EndTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, 0, EndTimeSpinner.HeightRequest, finished: () =>
                {
                    EndTimeSpinner.IsVisible = true;
                });
            }
        }

        bool IsEndTimeSpinnerShowing() => EndTimeSpinnerRow.Height.Value > 0;
    }
}
