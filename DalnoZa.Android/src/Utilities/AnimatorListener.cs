/*
 * Adapts a .NET action to Android's animator listener so code can run when an animation ends; the
 * cancel, repeat and start callbacks do nothing.
 */
using System;
using Android.Animation;

namespace DalnoZa.Android.Utilities
{
    /// <summary>
    /// Animator listener that runs an action when the animation ends.
    /// </summary>
    public class AnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
    {
        private readonly Action _onEnd;

        public AnimatorListener(Action onEnd)
        {
            _onEnd = onEnd;
        }

        public void OnAnimationEnd(Animator animation)
        {
            // A null action is allowed and makes the end callback do nothing.
            _onEnd?.Invoke();
        }

        public void OnAnimationCancel(Animator animation)
        {
        }

        public void OnAnimationRepeat(Animator animation)
        {
        }

        public void OnAnimationStart(Animator animation)
        {
        }
    }
}
