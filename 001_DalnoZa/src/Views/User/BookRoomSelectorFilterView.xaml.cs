using DalnoZa.Extensions;
using DalnoZa.ViewModels.Shared;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookRoomSelectorFilterView : BaseView
	{
        public BookRoomSelectorFilterView()
		{
			InitializeComponent();
		}

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only the attached safe-area property triggers a margin update; every other property
            // change just goes to the base class.
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            Thickness safeAreaInsets = ViewExtensions.GetSafeAreaInsets(this);
            // Only the left and right insets are applied, so the list avoids the notch and rounded
            // edges at the sides while its top and bottom margins stay at zero.
            ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }

        private async void StartTime_Clicked(object sender, EventArgs e)
        {
            // Opening the start picker while the end picker is open puts both animations in one
            // group, so the end row collapses while the start row expands over the same 220 ms.
            // Otherwise only the start picker toggles.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                Animation group = new Animation();
                Animation startAnimation = GetStartTimeSpinnerAnimation();
                Animation endAnimation = GetEndTimeSpinnerAnimation();
                group.Add(0, 1, startAnimation);
                group.Add(0, 1, endAnimation);
                group.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                Animation group = new Animation();
                Animation startAnimation = GetStartTimeSpinnerAnimation();
                group.Add(0, 1, startAnimation);

                group.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        private Animation GetStartTimeSpinnerAnimation()
        {
            // The picker hides before its row shrinks, and shows only after its row has grown to
            // its full HeightRequest. This keeps it from being drawn inside a row that is still
            // changing size.
            if (IsStartTimeSpinnerShowing())
            {
                StartTimeSpinner.IsVisible = false;
                var startAnimation = new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, StartTimeSpinnerRow.Height.Value, 0);
                return startAnimation;
            }
            else
            {
                var startAnimation = new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, 0, StartTimeSpinner.HeightRequest, finished: () => { StartTimeSpinner.IsVisible = true; });
                return startAnimation;
            }
        }

        private bool IsStartTimeSpinnerShowing()
        {
            // Open or closed is read from the row height, not from IsVisible, so a row that is
            // still animating counts as open once its height passes zero.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        private async void EndTime_Clicked(object sender, EventArgs e)
        {
            // This mirrors StartTime_Clicked: the start row collapses while the end row expands.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                Animation group = new Animation();
                Animation startAnimation = GetStartTimeSpinnerAnimation();
                Animation endAnimation = GetEndTimeSpinnerAnimation();
                group.Add(0, 1, startAnimation);
                group.Add(0, 1, endAnimation);
                group.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                Animation group = new Animation();
                Animation endAnimation = GetEndTimeSpinnerAnimation();
                group.Add(0, 1, endAnimation);
                group.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        private Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;
                var endAnimation = new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, EndTimeSpinnerRow.Height.Value, 0);
                return endAnimation;
            }
            else
            {
                var endAnimation = new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, 0, EndTimeSpinner.HeightRequest, finished: () => { EndTimeSpinner.IsVisible = true; });
                return endAnimation;
            }
        }

        private bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }
    }
}
