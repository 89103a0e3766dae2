/*
 * Attached properties for an animation view: a frame number, an image aspect (AspectFit by
 * default) and a LottieValueCallbacks object (null by default). SetFrame and Reset first write -1
 * when the new value equals the current one. Xamarin.Forms raises no change notification for an
 * unchanged value, so this detour makes listeners see a change even when the same frame is
 * requested again.
 */
using DalnoZa.Controls;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class AnimationViewExtensions
    {
        public static readonly BindableProperty FrameProperty =
            BindableProperty.CreateAttached("Frame", typeof(int), typeof(AnimationViewExtensions), 0);

        public static int GetFrame(this BindableObject view)
        {
            return (int)view.GetValue(FrameProperty);
        }

        public static void SetFrame(this BindableObject view, int value)
        {
            // Example: the frame is 5 and 5 is set again, so it goes 5 → -1 → 5 and raises two
            // notifications; handlers must tolerate the brief -1.
            if (GetFrame(view) == value)
            {
                view.SetValue(FrameProperty, -1);
            }

            view.SetValue(FrameProperty, value);
        }

        public static void Reset(BindableObject view)
        {
            // Same detour for frame 0, so a Reset while already at frame 0 still notifies.
            if (GetFrame(view) == 0)
            {
                view.SetValue(FrameProperty, -1);
            }

            view.SetValue(FrameProperty, 0);
        }

        public static readonly BindableProperty AspectProperty =
            BindableProperty.CreateAttached("Aspect", typeof(Aspect), typeof(AnimationViewExtensions), Aspect.AspectFit);

        public static Aspect GetAspect(this BindableObject view)
        {
            return (Aspect)view.GetValue(AspectProperty);
        }

        public static void SetAspect(BindableObject view, Aspect value)
        {
            view.SetValue(AspectProperty, value);
        }

        public static readonly BindableProperty ValueCallbacksProperty =
            BindableProperty.CreateAttached("ValueCallbacks", typeof(LottieValueCallbacks), typeof(AnimationViewExtensions), null);

        public static LottieValueCallbacks GetValueCallbacks(this BindableObject view)
        {
            return (LottieValueCallbacks)view.GetValue(ValueCallbacksProperty);
        }

        public static void SetValueCallbacks(BindableObject view, LottieValueCallbacks value)
        {
            view.SetValue(ValueCallbacksProperty, value);
        }

    }
}
