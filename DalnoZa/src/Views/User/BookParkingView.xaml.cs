/*
 * Code-behind for the parking booking page. It switches the save and cancel busy indicators on
 * while the page is shown and off when it goes away. It pads the scroll view sideways by the
 * device safe-area insets. It also opens and closes the start-time and end-time spinners by
 * animating the heights of their grid rows. A spinner counts as open whenever its row height is
 * above zero, so the open state lives in the layout itself and needs no separate flag.
 */
using System;
using System.Runtime.CompilerServices;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookParkingView : BaseView
    {
        bool IsViewingBookingModel = false;

        public BookParkingView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Both indicators get IsAppeared true only here, and OnViewDisappearing sets it back
            // to false.
            IsSaveBusyIndicator.IsAppeared = true;
            IsCancelBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsSaveBusyIndicator.IsAppeared = false;
            IsCancelBusyIndicator.IsAppeared = false;
        }

        #region Safe Area Insets Support

        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only a change of the safe-area insets property resizes the margin; every other
            // property change just goes to the base handler.
            if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeInsets = this.GetSafeAreaInsets();
            // Only the left and right insets are applied, so content clears side cutouts while the
            // top and bottom margins stay zero.
            ScrollView.Margin = new Thickness(safeInsets.Left, 0, safeInsets.Right, 0);
        }

        #endregion Safe Area Insets Support

        #region Start Time Spinner

        private async void StartTime_Clicked(object sender, System.EventArgs e)
        {
            // If the start spinner is closed and the end spinner is open, both toggle together, so
            // the start one opens as the end one closes. In every other case only the start
            // spinner toggles. For example, with both closed the start one opens, and with the
            // start one open it closes no matter what the end one is doing.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var parentAnimation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                parentAnimation.Add(0, 1, startTimeSpinnerAnimation);
                parentAnimation.Add(0, 1, endTimeSpinnerAnimation);
                // Both child animations span 0 to 1, so they run side by side over 220 ms with a
                // 16 ms frame rate.
                parentAnimation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var parentAnimation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                parentAnimation.Add(0, 1, startTimeSpinnerAnimation);
                parentAnimation.Commit(this, "SpinnerAnimation", 16, 220);
            }
        }

        private Animation GetStartTimeSpinnerAnimation()
        {
            // When the spinner is closing, it is hidden at once before its row shrinks to 0. When
            // it is opening, the row grows from 0 to the spinner's HeightRequest, and the spinner
            // is shown only in the finished callback, so it is never drawn inside a row that is
            // only partly grown.
            if (IsStartTimeSpinnerShowing())
            {
                StartTimeSpinner.IsVisible = false;

                return new Animation
                (
                    (v) => StartTimeSpinnerRow.Height = new GridLength(v),
                    StartTimeSpinnerRow.Height.Value,
                    0
                );
            }

            return new Animation
            (
                (v) => StartTimeSpinnerRow.Height = new GridLength(v),
                0,
                StartTimeSpinner.HeightRequest,
                null,
                () => StartTimeSpinner.IsVisible = true
            );
        }

        private bool IsStartTimeSpinnerShowing()
        {
            // A row that is partway through an animation has a height above zero, so it already
            // counts as open.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        #endregion Start Time Spinner

        #region End Time Spinner

        private async void EndTime_Clicked(object sender, System.EventArgs e)
        {
            // This is the mirror of the start-time case: if the start spinner is open and the end
            // spinner is closed, the start one closes while the end one opens. Otherwise only the
            // end spinner toggles.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var parentAnimation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                parentAnimation.Add(0, 1, startTimeSpinnerAnimation);
                parentAnimation.Add(0, 1, endTimeSpinnerAnimation);
                parentAnimation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var parentAnimation = new Animation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                parentAnimation.Add(0, 1, endTimeSpinnerAnimation);
                parentAnimation.Commit(this, "SpinnerAnimation", 16, 220);
            }
        }

        private Animation GetEndTimeSpinnerAnimation()
        {
            // This works the same way as the start spinner: it hides at once when closing and
            // shows only after its row has finished growing to EndTimeSpinner.HeightRequest.
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;

                return new Animation
                (
                    (v) => EndTimeSpinnerRow.Height = new GridLength(v),
                    EndTimeSpinnerRow.Height.Value,
                    0
                );
            }

            return new Animation
            (
                (v) => EndTimeSpinnerRow.Height = new GridLength(v),
                0,
                EndTimeSpinner.HeightRequest,
                null,
                () => EndTimeSpinner.IsVisible = true
            );
        }

        private bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }

        #endregion End Time Spinner
    }
}
