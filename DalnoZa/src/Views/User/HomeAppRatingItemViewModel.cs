/*
 * Runs a two-step in-app rating prompt for a home screen item. The user first picks a good or bad
 * rating, then answers a yes/no feedback question. After a half-second pause, both answers go to a
 * close callback. Every value and command sits behind a property that raises a change notification
 * only when the value actually changes. The constructor wires the four commands to private
 * handlers, and the owner sets the callback from outside.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class HomeAppRatingItemViewModel : HomeItemViewModel
    {
        /// <summary>
        /// Null until a rating button is pressed; true means good, false means bad.
        /// </summary>
        private bool? _rating;
        /// <summary>
        /// Null until a feedback button is pressed; true for yes, false for no.
        /// </summary>
        private bool? _feedback;
        private ICommand _goodRatingCommand;
        private ICommand _badRatingCommand;
        private ICommand _feedbackYesCommand;
        private ICommand _feedbackNoCommand;
        /// <summary>
        /// Receives the rating and the feedback once both are known; it is never invoked while
        /// either is null.
        /// </summary>
        private CloseAppRatingDelegate _onCloseAppRating;

        public bool? Rating
        {
            get => _rating;
            private set
            {
                // Skipping equal values keeps bindings quiet, so pressing good twice raises
                // PropertyChanged only once.
                if (Equals(_rating, value))
                {
                    return;
                }

                _rating = value;
                OnPropertyChanged(nameof(Rating));
            }
        }

        public bool? Feedback
        {
            get => _feedback;
            private set
            {
                if (Equals(_feedback, value))
                {
                    return;
                }

                _feedback = value;
                OnPropertyChanged(nameof(Feedback));
            }
        }

        public ICommand GoodRatingCommand
        {
            get => _goodRatingCommand;
            private set
            {
                if (Equals(_goodRatingCommand, value))
                {
                    return;
                }

                _goodRatingCommand = value;
                OnPropertyChanged(nameof(GoodRatingCommand));
            }
        }

        public ICommand BadRatingCommand
        {
            get => _badRatingCommand;
            private set
            {
                if (Equals(_badRatingCommand, value))
                {
                    return;
                }

                _badRatingCommand = value;
                OnPropertyChanged(nameof(BadRatingCommand));
            }
        }

        public ICommand FeedbackYesCommand
        {
            get => _feedbackYesCommand;
            private set
            {
                if (Equals(_feedbackYesCommand, value))
                {
                    return;
                }

                _feedbackYesCommand = value;
                OnPropertyChanged(nameof(FeedbackYesCommand));
            }
        }

        public ICommand FeedbackNoCommand
        {
            get => _feedbackNoCommand;
            private set
            {
                if (Equals(_feedbackNoCommand, value))
                {
                    return;
                }

                _feedbackNoCommand = value;
                OnPropertyChanged(nameof(FeedbackNoCommand));
            }
        }

        /// <summary>
        /// Unlike the other setters this one is public, because the callback is assigned from
        /// outside the class.
        /// </summary>
        public CloseAppRatingDelegate OnCloseAppRating
        {
            get => _onCloseAppRating;
            set
            {
                if (Equals(_onCloseAppRating, value))
                {
                    return;
                }

                _onCloseAppRating = value;
                OnPropertyChanged(nameof(OnCloseAppRating));
            }
        }

        public HomeAppRatingItemViewModel()
        {
            // Each command starts its handler without waiting for the returned task.
            GoodRatingCommand = new Command(() => OnGoodRating());
            BadRatingCommand = new Command(() => OnBadRating());
            FeedbackYesCommand = new Command(() => OnFeedbackYes());
            FeedbackNoCommand = new Command(() => OnFeedbackNo());
        }

        private void OnGoodRating()
        {
            Rating = true;
        }

        private void OnBadRating()
        {
            Rating = false;
        }

        private async Task OnFeedbackYes()
        {
            Feedback = true;
            // Waits 500 ms after Feedback is set and notified, before the close callback runs.
            await Task.Delay(500);

            // Answering feedback before any rating fires nothing, and a later rating alone never
            // fires the callback, since only the feedback handlers invoke it.
            if (Rating != null && Feedback != null)
            {
                // Rating and Feedback are read after the delay, so a rating changed during the
                // pause is the one passed.
                OnCloseAppRating?.Invoke((bool) Rating, (bool) Feedback);
            }
        }
        
        private async Task OnFeedbackNo()
        {
            // Same flow as the yes answer, with Feedback set to false.
            Feedback = false;
            await Task.Delay(500);

            if (Rating != null && Feedback != null)
            {
                OnCloseAppRating?.Invoke((bool) Rating, (bool) Feedback);
            }
        }
    }
}
