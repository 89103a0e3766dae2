/*
 * Calls around asking for an app rating: whether to ask, recording the answer, and review or email
 * actions.
 */
namespace DalnoZa.Services
{
    public interface IRatingService
    {
        void ShowReview();
        bool CanAskForRating();
        void SetResult(bool rating, bool review);
        void ShowReviewOrSendEmail(bool rating);
        void SendEmail();
        void InitializeAskForRatingAfterDate();
    }
}
