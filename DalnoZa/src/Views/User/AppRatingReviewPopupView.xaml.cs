/*
 * Declares a close callback that receives two boolean flags, rating and review.
 */
using DalnoZa.Views.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    public delegate void CloseAppRatingDelegate(bool rating, bool review);
}
