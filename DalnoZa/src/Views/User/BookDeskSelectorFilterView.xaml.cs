/*
 * Lets the user expand and collapse a start-time and an end-time spinner row with height
 * animations, keeps the scroll view clear of horizontal safe-area insets, and builds an item
 * template for resource-type rows. Each row's current height is the only open/closed state. The
 * click handlers read that state and combine one or two row animations into a single 220 ms
 * animation, so opening one spinner while the other is open also closes the other.
 */
using System;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskSelectorFilterView : BaseView
    {
        public BookDeskSelectorFilterView()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The base call runs first so normal notifications still fire. Only a change to the
        /// SafeAreaInsets attached property triggers the margin update.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if(propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            var insets = this.GetSafeAreaInsets();
            // Only the left and right insets are applied. The top and bottom margins stay at zero.
            ScrollView.Margin = new Thickness(insets.Left, 0, insets.Right, 0);
        }
        
        private async void StartTime_Clicked(object sender, EventArgs e)
        {
            // Example: start is collapsed (height 0) and end is expanded. Both animations then run
            // over the same 0–1 span, so start grows while end shrinks. In every other case only
            // start toggles, and that closes it if it is already open.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeAnimation = GetStartTimeSpinnerAnimation();
                var endTimeAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, startTimeAnimation);
                animation.Add(0, 1, endTimeAnimation);

                // Every toggle uses the same animation name on this view, so a new click replaces
                // an animation that is still running. The animation ticks every 16 ms for 220 ms.
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var animation = new Animation();
                var startTimeAnimation = GetStartTimeSpinnerAnimation();

                animation.Add(0, 1, startTimeAnimation);

                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
        }

        /// <summary>
        /// When collapsing, the spinner is hidden before its row shrinks. When expanding, the row
        /// grows from 0 to the spinner's HeightRequest, and the spinner is shown only in the
        /// finished callback, so it is never drawn in a half-height row.
        /// </summary>
        private Animation GetStartTimeSpinnerAnimation()
        {
            if (IsStartTimeSpinnerShowing())
            {
                StartTimeSpinner.IsVisible = false;
                return new Animation(v => StartTimeSpinnerRow.Height = new GridLength(v), StartTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation(v => StartTimeSpinnerRow.Height = new GridLength(v), 0, StartTimeSpinner.HeightRequest, null, () => StartTimeSpinner.IsVisible = true);
            }
        }

        /// <summary>
        /// Any positive height counts as showing, including a row that is partway through an
        /// animation.
        /// </summary>
        private bool IsStartTimeSpinnerShowing()
        {
            return StartTimeSpinnerRow.Height.Value > 0;
        }
        
        private async void EndTime_Clicked(object sender, EventArgs e)
        {
            // This mirrors StartTime_Clicked: if start is open and end is closed, start closes
            // while end opens. Otherwise only end toggles.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeAnimation = GetStartTimeSpinnerAnimation();
                var endTimeAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, startTimeAnimation);
                animation.Add(0, 1, endTimeAnimation);

                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var animation = new Animation();
                var endTimeAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, endTimeAnimation);

                animation.Commit(this, "SpinnerAnimation", 16, 220);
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
                return new Animation(v => EndTimeSpinnerRow.Height = new GridLength(v), 0, EndTimeSpinner.HeightRequest, null, () => EndTimeSpinner.IsVisible = true);
            }
        }

        private bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }

        /// <summary>
        /// Each item builds a grid row and then a separator. The grid holds a label bound to
        /// ResourceType and a CheckBox2 whose Selected is bound to ResourceSelected. Both bindings
        /// resolve against the item's binding context.
        /// </summary>
        private DataTemplate CreateResourceTypeTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout();

                var row = new Grid { Style = FindStyle("RowLayout") };

                var label = new Label { Style = FindStyle("RowLabel") };
                label.SetBinding(Label.TextProperty, nameof(ResourceTypeItemViewModel.ResourceType));
                row.Children.Add(label);

                var checkBox = new CheckBox2 { Style = FindStyle("RowCheckBox") };
                checkBox.SetBinding(CheckBox2.SelectedProperty, nameof(ResourceTypeItemViewModel.ResourceSelected));
                row.Children.Add(checkBox);

                layout.Children.Add(row);

                var separator = new CustomBoxView { Style = FindStyle("RowSeparator") };
                layout.Children.Add(separator);

                return layout;
            });
        }

        /// <summary>
        /// The view's own resources are searched before the application's. The method returns null
        /// when the key is missing or the value is not a Style, and the element then keeps its
        /// default look.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object localValue))
            {
                return localValue as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
            {
                return appValue as Style;
            }

            return null;
        }
    }
}
