using DalnoZa.Common;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Models.Entities;
using DalnoZa.Models.Messaging;
using DalnoZa.Views.Popups;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskView : BaseView
    {
        #region ctors

        /// <summary>
        /// Constructor.
        /// </summary>
        public BookDeskView()
        {
            InitializeComponent();
        }

        #endregion ctors

        #region BaseView

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Busy indicators run only while the view is shown and are switched off again when it
            // disappears.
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

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = this.GetSafeAreaInsets();
            // Only the side insets are applied. Top and bottom margins stay at zero.
            ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }

        #endregion BaseView

        #region event handlers

        private async void StartTime_Clicked(object sender, EventArgs e)
        {
            // If start is closed and end is open, swap them so only one picker stays open.
            // Otherwise the start picker toggles on its own.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();

                var hideAnimation = GetStartTimeSpinnerAnimation();
                var showAnimation = GetEndTimeSpinnerAnimation();

                // Both children span 0 to 1, so one row collapses while the other expands over the
                // same 220 ms.
                animation.Add(0, 1, hideAnimation);
                animation.Add(0, 1, showAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
            else
            {
                var animation = new Animation();

                var showAnimation = GetStartTimeSpinnerAnimation();

                animation.Add(0, 1, showAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
        }

        private Animation GetStartTimeSpinnerAnimation()
        {
            if (IsStartTimeSpinnerShowing())
            {
                // Hidden before the collapse starts, for the same reason it is shown only after
                // expanding.
                StartTimeSpinner.IsVisible = false;

                // Collapses from the current height, so a row caught part-way still shrinks
                // smoothly to zero.
                return new Animation(v => StartTimeSpinnerRow.Height = new GridLength(v), StartTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation(v => StartTimeSpinnerRow.Height = new GridLength(v), 0, StartTimeSpinner.HeightRequest,
                    finished: () =>
                    {
                        // Made visible only after the row reaches full height, so the picker is
                        // never drawn inside a part-sized row.
                        StartTimeSpinner.IsVisible = true;
                    });
            }
        }

        private bool IsStartTimeSpinnerShowing()
        {
            // Any height above zero counts as open, so a row that is still animating is treated as
            // showing.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        private async void EndTime_Clicked(object sender, EventArgs e)
        {
            // Mirrors the start-time handler. If start is open and end is closed, swap them.
            // Otherwise the end picker toggles.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();

                var hideAnimation = GetStartTimeSpinnerAnimation();
                var showAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, hideAnimation);
                animation.Add(0, 1, showAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
            else
            {
                var animation = new Animation();

                var showAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, showAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
        }

        private Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;

                return new Animation(v => EndTimeSpinnerRow.Height = new GridLength(v), EndTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation(v => EndTimeSpinnerRow.Height = new GridLength(v), 0, EndTimeSpinner.HeightRequest,
                    finished: () =>
                    {
                        EndTimeSpinner.IsVisible = true;
                    });
            }
        }

        private bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }

        #endregion event handlers
    }
}
