/*
 * Animates a popup quick-add menu in and out: a scrim, a blank button, a close button and each
 * QuickAddMenuItemView child of layout. It also widens the floating button's margin by the safe
 * area insets. BeforeAppearingAnimation sets the hidden state that AppearingAnimation animates
 * from. Both animations start the fixed elements together, stagger the items and then await every
 * started task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    public partial class QuickAddMenuView : PopupView
    {
        public QuickAddMenuView()
        {
            InitializeComponent();

            // Starts with the plain default margin so the button is placed before any safe area
            // insets are reported.
            Resources["ActionButtonMargin"] = Application.Current.Resources["DefaultActionButtonMargin"];
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only a change to the safe area insets property recomputes the margin; other
            // properties just go to the base.
            if (propertyName == Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = Extensions.ViewExtensions.GetSafeAreaInsets(this);
            var margin = (Thickness)Application.Current.Resources["DefaultActionButtonMargin"];
            // The floating button keeps its default margin plus the insets of the edges it sits on.
            Resources["ActionButtonMargin"] = new Thickness(margin.Left, margin.Top, margin.Right + safeAreaInsets.Right, margin.Bottom + safeAreaInsets.Bottom);
        }

        public override void BeforeAppearingAnimation()
        {
            ScrimBackground.Opacity = 0;
            BlankButton.Opacity = 0;
            CloseButton.Opacity = 0;
            // -90 is the angle DisappearingAnimation ends at, and AppearingAnimation turns it back
            // to 0.
            CloseButton.Rotation = -90;

            foreach (QuickAddMenuItemView itemView in layout.Children.OfType<QuickAddMenuItemView>())
            {
                itemView.BeforeAppearingAnimation();
            }
        }

        public override async Task AppearingAnimation()
        {
            var tasks = new List<Task>();

            tasks.Add(ScrimBackground.FadeTo(1, 250, Easing.Linear));
            tasks.Add(BlankButton.FadeTo(1, 100, Easing.Linear));
            // The continuation runs on the UI context, so the close button animations start there
            // 100 ms after the scrim.
            tasks.Add(Task.Delay(100).ContinueWith(_ => CloseButton.FadeTo(1, 150, Easing.Linear), TaskScheduler.FromCurrentSynchronizationContext()));
            tasks.Add(Task.Delay(100).ContinueWith(_ => CloseButton.RotateTo(0, 150, Easing.Linear), TaskScheduler.FromCurrentSynchronizationContext()));

            await Task.Delay(50);

            // Items start in reverse child order, 50 ms apart after an initial 50 ms: with three
            // items, the last child starts at about 100 ms and the first at about 200 ms.
            foreach (QuickAddMenuItemView itemView in layout.Children.OfType<QuickAddMenuItemView>().Reverse())
            {
                await Task.Delay(50);

                tasks.Add(itemView.AppearingAnimation());
            }

            await Task.WhenAll(tasks);
        }

        public override async Task DisappearingAnimation()
        {
            var tasks = new List<Task>();

            tasks.Add(ScrimBackground.FadeTo(0, 200, Easing.Linear));
            tasks.Add(CloseButton.FadeTo(0, 100, Easing.Linear));
            tasks.Add(CloseButton.RotateTo(-90, 100, Easing.Linear));
            tasks.Add(Task.Delay(100).ContinueWith(_ => BlankButton.FadeTo(0, 100, Easing.Linear), TaskScheduler.FromCurrentSynchronizationContext()));

            await Task.Delay(35);

            // Items leave in child order, 35 ms apart, so the first child starts at about 70 ms.
            foreach (QuickAddMenuItemView itemView in layout.Children.OfType<QuickAddMenuItemView>())
            {
                await Task.Delay(35);

                tasks.Add(itemView.DisappearingAnimation());
            }

            await Task.WhenAll(tasks);
        }
    }
}
