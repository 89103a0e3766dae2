/*
 * Code-behind for a desk-booking screen. It expands and collapses two time-spinner grid rows with
 * short height animations. It slides a full-width selector in from the right for booking type,
 * division or colour, and hands the picked item back to the bound BookDeskViewModel. The busy
 * indicator and snackbar controller are switched on and off as the view appears and disappears.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared.Snackbars;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Floor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskView : BaseView
    {
        /// <summary>
        /// Created once in the constructor and bound to BookDeskMainLayout, so the snackbar must be
        /// attached to that layout.
        /// </summary>
        private readonly SnackbarController _snackBarController;

        public BookDeskView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because BookDeskMainLayout only exists once the XAML
            // has loaded.
            _snackBarController = new SnackbarController(BookDeskMainLayout);
        }

        #region View lifecycle

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Paired with the reset in OnViewDisappearing, so the indicator is active only while
            // this view is on screen.
            IsSaveBusyIndicator.IsAppeared = true;

            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            IsSaveBusyIndicator.IsAppeared = false;

            _snackBarController.OnViewDisappearing();
        }

        #endregion

        #region Spinners

        private async void StartTime_Clicked(object sender, EventArgs e)
        {
            // When the end spinner is open and the start spinner is closed, both rows animate
            // together, swapping which one is open. With HeightRequest 180, the start row grows
            // 0→180 while the end row shrinks 180→0 over 220 ms at 16 ms per frame. Otherwise only
            // the start row toggles.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                Animation animations = new Animation();
                animations.Add(0, 1, GetStartTimeSpinnerAnimation());
                animations.Add(0, 1, GetEndTimeSpinnerAnimation());

                animations.Commit(this, "SpinnerAnimation", 16, 220, null);
            }
            else
            {
                Animation animations = new Animation();
                animations.Add(0, 1, GetStartTimeSpinnerAnimation());
                animations.Commit(this, "SpinnerAnimation", 16, 220, null);
            }
        }

        /// <summary>
        /// Builds a toggle animation whose direction depends on the row's current height, so the
        /// same call opens a closed spinner and closes an open one.
        /// </summary>
        private Animation GetStartTimeSpinnerAnimation()
        {
            if (IsStartTimeSpinnerShowing())
            {
                // Hidden before shrinking, so the spinner's content is not drawn while its row
                // collapses.
                StartTimeSpinner.IsVisible = false;
                return new Animation(
                    value => StartTimeSpinnerRow.Height = new GridLength(value),
                    StartTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                // Grows the row from zero to the spinner's HeightRequest and shows the spinner
                // only when the animation finishes.
                return new Animation(
                    value => StartTimeSpinnerRow.Height = new GridLength(value),
                    0,
                    StartTimeSpinner.HeightRequest,
                    finished: () => StartTimeSpinner.IsVisible = true);
            }
        }

        /// <summary>
        /// Open/closed state is read from the row height, not IsVisible, so a row that is still
        /// partly expanded counts as showing.
        /// </summary>
        private bool IsStartTimeSpinnerShowing()
        {
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        private async void EndTime_Clicked(object sender, EventArgs e)
        {
            // Mirrors StartTime_Clicked: when the start spinner is open and the end spinner is
            // closed, both rows swap. Otherwise only the end row toggles.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                Animation animations = new Animation();
                animations.Add(0, 1, GetStartTimeSpinnerAnimation());
                animations.Add(0, 1, GetEndTimeSpinnerAnimation());

                animations.Commit(this, "SpinnerAnimation", 16, 220, null);
            }
            else
            {
                Animation animations = new Animation();
                animations.Add(0, 1, GetEndTimeSpinnerAnimation());
                animations.Commit(this, "SpinnerAnimation", 16, 220, null);
            }
        }

        /// <summary>
        /// Same toggle logic as GetStartTimeSpinnerAnimation, applied to the end-time row and
        /// spinner.
        /// </summary>
        private Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;
                return new Animation(
                    value => EndTimeSpinnerRow.Height = new GridLength(value),
                    EndTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation(
                    value => EndTimeSpinnerRow.Height = new GridLength(value),
                    0,
                    EndTimeSpinner.HeightRequest,
                    finished: () => EndTimeSpinner.IsVisible = true);
            }
        }

        private bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }

        #endregion

        #region Booking types

        private void BookingType_Clicked(object sender, EventArgs e)
        {
            if (BindingContext is BookDeskViewModel viewModel)
            {
                var title = Strings.BookRoom_BookingTypeLabel;
                var itemTemplate = new DataTemplate(typeof(SelectorItemView));
                var items = viewModel.GetBookingTypeSelectorItems();
                // The selected item is cast to SelectorItemModel, so the view model's selector
                // items must be of that type.
                ShowSelector(title, itemTemplate, items, selected => viewModel.SetBookingType((SelectorItemModel)selected));
            }
        }

        #endregion

        #region Divisions

        private void Division_Clicked(object sender, EventArgs e)
        {
            var viewModel = BindingContext as BookDeskViewModel;

            var title = Strings.BookRoom_DivisionLabel;
            var itemTemplate = new DataTemplate(typeof(SelectorItemView));
            var items = viewModel.GetDivisionSelectorItems();
            ShowSelector(title, itemTemplate, items, selected => viewModel.SetDivision((SelectorItemModel)selected));
        }

        #endregion

        #region Colors

        private void Color_Clicked(object sender, EventArgs e)
        {
            if (BindingContext is BookDeskViewModel viewModel)
            {
                var title = Strings.BookRoom_ColorLabel;
                var itemTemplate = new DataTemplate(typeof(ColorSelectorItemView));
                var items = viewModel.GetColorSelectorItems();
                // Colour items are cast to ColorSelectorItemModel, matching the colour-specific
                // item template.
                ShowSelector(title, itemTemplate, items, selected => viewModel.SetColor((ColorSelectorItemModel)selected));
            }
        }

        #endregion

        #region Selector

        /// <summary>
        /// Adds a SelectorView to ContentHost off-screen, then slides the page content left and the
        /// selector in together. The close callback reverses this and removes the selector.
        /// </summary>
        private async Task ShowSelector(string title, DataTemplate itemTemplate, ISelectableItem[] items, Action<ISelectableItem> itemSelected)
        {
            var selectorView = new SelectorView(title, itemTemplate, items);
            selectorView.IsVisible = false;

            // A null selection means the selector closed without a choice, so the view model is
            // left unchanged.
            selectorView.CloseCallback = async (selected) =>
            {
                if (selected != null)
                {
                    itemSelected(selected);
                }

                // Both slides run concurrently and are awaited together before the selector is
                // hidden and removed.
                var hideSelectorAnimation = selectorView.TranslateXTo(ContentHost.Width, duration: 200);
                var showContentAnimation = Content.TranslateXTo(0, duration: 200);
                await Task.WhenAll(hideSelectorAnimation, showContentAnimation);
                selectorView.IsVisible = false;

                // Clearing the callback before removal drops the selector's reference to this
                // closure.
                selectorView.CloseCallback = null;
                ContentHost.Children.Remove(selectorView);
            };

            ContentHost.Children.Add(selectorView);
            // Starts one full host width to the right, so the selector begins off-screen.
            selectorView.TranslationX = ContentHost.Width;
            selectorView.IsVisible = true;

            // Waits briefly after adding the selector before starting the slide-in animations.
            await Task.Delay(50);
            var hideContentAnimation = Content.TranslateXTo(-ContentHost.Width, duration: 200);
            var showSelectorAnimation = selectorView.TranslateXTo(0, duration: 200);
            await Task.WhenAll(hideContentAnimation, showSelectorAnimation);
        }

        #endregion
    }
}
