/*
 * Shows a rating panel that slides off to the left when clicked, followed after a short pause by a
 * feedback panel sliding in from the right; the review click slides the feedback panel away. When
 * the binding context changes, each panel whose answer the view model already holds is hidden.
 */
using System;
using System.Threading.Tasks;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    public partial class HomeAppRatingItemView : Grid
    {
        public HomeAppRatingItemView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is HomeAppRatingItemViewModel viewModel)
            {
                // A stored rating skips the first stage, with no animation.
                if (viewModel.Rating.HasValue)
                {
                    RatingLayout.IsVisible = false;
                    FeedbackLayout.Opacity = 1;
                }

                if (viewModel.Feedback.HasValue)
                {
                    FeedbackLayout.IsVisible = false;
                }
            }
        }

        private async void Rating_Clicked(object sender, EventArgs e)
        {
            await AnimateOutRatingLayout();
            // Leaves a short gap between one panel leaving and the other entering.
            await Task.Delay(200);
            await AnimateInFeedbackLayout();
        }

        private async void Review_Clicked(object sender, EventArgs e)
        {
            await AnimateOutFeedbackLayout();
        }

        private async Task AnimateOutRatingLayout()
        {
            var width = (RatingLayout.Parent as VisualElement).Width;
            await RatingLayout.TranslateTo(-width, 0, 250, Easing.CubicIn);
            RatingLayout.IsVisible = false;
            // Clearing the offset keeps the panel in place if it is shown again.
            RatingLayout.TranslationX = 0;
        }

        private async Task AnimateInFeedbackLayout()
        {
            var width = (RatingLayout.Parent as VisualElement).Width;
            // Starting one parent width right, the panel slides in from the edge.
            FeedbackLayout.TranslationX = width;
            FeedbackLayout.Opacity = 1;
            await FeedbackLayout.TranslateTo(0, 0, 333, Easing.CubicOut);
        }

        private async Task AnimateOutFeedbackLayout()
        {
            var width = (FeedbackLayout.Parent as VisualElement).Width;
            await FeedbackLayout.TranslateTo(-width, 0, 250, Easing.CubicIn);
            FeedbackLayout.IsVisible = false;
            FeedbackLayout.TranslationX = 0;
        }
    }
}
