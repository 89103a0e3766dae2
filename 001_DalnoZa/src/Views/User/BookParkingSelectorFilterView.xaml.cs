using System;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookParkingSelectorFilterView : BaseView
    {
        public BookParkingSelectorFilterView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        void OnSafeAreaInsetsChanged()
        {
            var safeArea = this.GetSafeAreaInsets();
            // Only the left and right insets are applied; top and bottom stay zero.
            ScrollView.Margin = new Thickness(safeArea.Left, 0.0, safeArea.Right, 0.0);
        }

        async void StartTime_Clicked(object sender, EventArgs e)
        {
            // Opening the start picker while the end one is open runs both together as one 220 ms
            // animation, so the end picker collapses as the start one expands. Otherwise only the
            // start picker toggles, and if both are open only the start one closes.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, startTimeSpinnerAnimation);
                animation.Add(0.0, 1.0, endTimeSpinnerAnimation);
                // Every commit uses the same handle on this view, so a new tap replaces a running
                // spinner animation.
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, startTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
        }

        Animation GetStartTimeSpinnerAnimation()
        {
            if (IsStartTimeSpinnerShowing())
            {
                // The picker is hidden before its row shrinks and is shown only after expansion
                // finishes, so it never draws in a partly sized row.
                StartTimeSpinner.IsVisible = false;
                // Collapsing starts from the row's current height, not from HeightRequest.
                return new Animation((double value) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(value);
                }, StartTimeSpinnerRow.Height.Value, 0.0);
            }
            return new Animation((double value) =>
            {
                StartTimeSpinnerRow.Height = new GridLength(value);
            }, 0.0, StartTimeSpinner.HeightRequest,
            finished: () => StartTimeSpinner.IsVisible = true);
        }

        bool IsStartTimeSpinnerShowing()
        {
            // The row height is the open/closed state. Any height above zero, even mid-animation,
            // counts as open.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        async void EndTime_Clicked(object sender, EventArgs e)
        {
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, startTimeSpinnerAnimation);
                animation.Add(0.0, 1.0, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var animation = new Animation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
        }

        Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;
                return new Animation((double value) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(value);
                }, EndTimeSpinnerRow.Height.Value, 0.0);
            }
            return new Animation((double value) =>
            {
                EndTimeSpinnerRow.Height = new GridLength(value);
            }, 0.0, EndTimeSpinner.HeightRequest,
            finished: () => EndTimeSpinner.IsVisible = true);
        }

        bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }
    }
}
