/*
 * Code-behind for a room-booking page. It opens and closes two time-spinner grid rows by animating
 * their heights, and it slides in selector panels for attendees, booking type, division and color,
 * writing the chosen item back to the view model. The time handlers share only the row heights as
 * state: a row taller than zero counts as open. Opening one spinner while the other is open runs
 * both animations together, so the other row collapses. Selector panels are added to ContentHost,
 * slide in from the right while the main content slides left, and are removed again on close.
 */
using DalnoZa.Controls;
using DalnoZa.Views.Shared.Snackbars;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Extensions;

namespace DalnoZa.Views.Floor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookRoomView : BaseView
    {
        /// <summary>
        /// Built in the constructor over BookRoomMainLayout; this view's appearing and disappearing
        /// hooks are forwarded to it.
        /// </summary>
        private readonly SnackbarController _snackBarController;

        public BookRoomView()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because BookRoomMainLayout is assigned only
            // once the XAML has loaded.
            _snackBarController = new SnackbarController(BookRoomMainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Set true here and false on disappearing, so the indicator's IsAppeared follows
            // whether the page is on screen.
            IsSaveBusyIndicator.IsAppeared = true;
            _snackBarController.OnViewAppearing();

        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            IsSaveBusyIndicator.IsAppeared = false;
            _snackBarController.OnViewDisappearing();

        }

        private async void StartTime_Clicked(object sender, EventArgs e)
        {           

            // Opening the start spinner while the end spinner is open animates both rows at once,
            // so the end row shrinks as the start row grows. In every other case only the start
            // row toggles, open or closed.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {              

                Animation animation = new Animation();

                Animation startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                Animation endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Add(0, 1, endTimeSpinnerAnimation);


                // Both click handlers commit under the same name on this view, with a 16 ms rate
                // and a 220 ms length.
                animation.Commit(this, "SpinnerAnimation", 16, 220, null);
            }
            else
            {
                Animation animation = new Animation();

                Animation startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();


                animation.Add(0, 1, startTimeSpinnerAnimation);


                animation.Commit(this, "SpinnerAnimation", 16, 220, null);
            }          
        }

        private Animation GetStartTimeSpinnerAnimation()
        {
            // When closing, the spinner is hidden before the row shrinks. When opening, it becomes
            // visible only in the finished callback, after the row reaches full height.
            if (IsStartTimeSpinnerShowing())
            {
                StartTimeSpinner.IsVisible = false;
                return new Animation((v) => StartTimeSpinnerRow.Height = new GridLength(v), StartTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                // The row height runs linearly from 0 to StartTimeSpinner.HeightRequest. For
                // example, with a HeightRequest of 200 the row is 100 tall halfway through.
                return new Animation((v) => StartTimeSpinnerRow.Height = new GridLength(v), 0, StartTimeSpinner.HeightRequest, Easing.Linear, () => { StartTimeSpinner.IsVisible = true; });
            }
        }

        private bool IsStartTimeSpinnerShowing()
        {
            // Row height is the only open or closed state, so any height above zero counts as
            // showing, including a partial height during an animation.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        private async void EndTime_Clicked(object sender, EventArgs e)
        {          

            // Mirrors StartTime_Clicked. Opening the end spinner while the start spinner is open
            // collapses the start row in the same animation.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {              

                Animation animation = new Animation();


                Animation startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                Animation endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();


                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Add(0, 1, endTimeSpinnerAnimation);

                animation.Commit(this, "SpinnerAnimation", 16, 220, null);
            }
            else
            {
                Animation animation = new Animation();


                Animation endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();


                animation.Add(0, 1, endTimeSpinnerAnimation);

                animation.Commit(this, "SpinnerAnimation", 16, 220, null);
            }

          
        }

        private Animation GetEndTimeSpinnerAnimation()
        {
            // Same pattern as GetStartTimeSpinnerAnimation, applied to the end row and its
            // spinner.
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;
                return new Animation((v) => EndTimeSpinnerRow.Height = new GridLength(v), EndTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation((v) => EndTimeSpinnerRow.Height = new GridLength(v), 0, EndTimeSpinner.HeightRequest, Easing.Linear, () => { EndTimeSpinner.IsVisible = true; });
            }
        }

        private bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }

        private void Attendees_Clicked(object sender, EventArgs e)
        {
            // This handler and the three below it expect BindingContext to be a BookRoomViewModel.
            var viewModel = BindingContext as BookRoomViewModel;
            string attendees = DalnoZa.Resources.Strings.BookRoom_AttendeesLabel;
            DataTemplate template = new DataTemplate(typeof(SelectorItemView));
            ISelectableItem[] items = viewModel.GetAttendeesSelectorItems();

            // The chosen item is cast to SelectorItemModel, so the items from
            // GetAttendeesSelectorItems must be of that type.
            ShowSelector(attendees, template, items, (selected) => viewModel.SetAttendees((SelectorItemModel)selected));
        }

        private void BookingType_Clicked(object sender, EventArgs e)
        {
            var viewModel = BindingContext as BookRoomViewModel;
            string bookingType = DalnoZa.Resources.Strings.BookRoom_BookingTypeLabel;
            DataTemplate template = new DataTemplate(typeof(SelectorItemView));
            ISelectableItem[] items = viewModel.GetBookingTypeSelectorItems();

            ShowSelector(bookingType, template, items, (selected) => viewModel.SetBookingType((SelectorItemModel)selected));
        }

        private void Division_Clicked(object sender, EventArgs e)
        {
            var viewModel = BindingContext as BookRoomViewModel;
            string division = DalnoZa.Resources.Strings.BookRoom_DivisionLabel;
            DataTemplate template = new DataTemplate(typeof(SelectorItemView));
            ISelectableItem[] items = viewModel.GetDivisionSelectorItems();

            ShowSelector(division, template, items, (selected) => viewModel.SetDivision((SelectorItemModel)selected));
        }

        private void Color_Clicked(object sender, EventArgs e)
        {
            var viewModel = BindingContext as BookRoomViewModel;
            string color = DalnoZa.Resources.Strings.BookRoom_ColorLabel;
            // Colors use ColorSelectorItemView and ColorSelectorItemModel rather than the plain
            // selector types used by the other three pickers.
            DataTemplate template = new DataTemplate(typeof(ColorSelectorItemView));
            ISelectableItem[] items = viewModel.GetColorSelectorItems();

            ShowSelector(color, template, items, (selected) => viewModel.SetColor((ColorSelectorItemModel)selected));
        }

        /// <summary>
        /// The click handlers do not await the returned task, so they return as soon as the slide
        /// starts.
        /// </summary>
        async Task ShowSelector(string title, DataTemplate itemTemplate, ISelectableItem[] items, Action<ISelectableItem> itemSelected)
        {
            SelectorView selectorView = new SelectorView(title, itemTemplate, items);
            selectorView.IsVisible = false;
            // The selector passes the chosen item, or null to close without a choice, which leaves
            // the view model unchanged. Both views then slide back together. The panel is hidden,
            // its callback cleared and it is removed from ContentHost, so each opening adds a
            // fresh panel.
            selectorView.CloseCallback = async selected => 
            {
                if(selected != null)
                {
                    itemSelected(selected);
                }

                var translateContent = selectorView.TranslateXTo(ContentHost.Width);
                var translateMainView = Content.TranslateXTo(0);

                await Task.WhenAll(translateContent, translateMainView);
                selectorView.IsVisible = false;
                selectorView.CloseCallback = null;
                ContentHost.Children.Remove(selectorView);
            };


            ContentHost.Children.Add(selectorView);
            // The panel starts one full host width to the right, off screen, before it is made
            // visible.
            selectorView.TranslationX = ContentHost.Width;
            selectorView.IsVisible = true;
            await Task.Delay(50);

            // The main content moves left by the host width while the panel moves to 0, so the
            // panel takes its place. Both slides run at once, and the method completes when both
            // finish.
            var translateFromContent = Content.TranslateXTo(-ContentHost.Width);
            var translateToSelector = selectorView.TranslateXTo(0);

            await Task.WhenAll(translateFromContent, translateToSelector);           
        }
    }
}
