// Stand-in for Lottie's Android side (no registry serves it for this runtime): the Android binding
// of Airbnb's Lottie (Com.Airbnb.Lottie: the animation view, key paths, value callbacks) and
// Lottie.Forms' Android renderer. Nothing is drawn: the view keeps its frame range, frame, speed and
// colour callbacks, and the renderer gives an AnimationView such a view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Com.Airbnb.Lottie;
using Com.Airbnb.Lottie.Model;
using Com.Airbnb.Lottie.Value;
using Xamarin.Forms.Platform.Android;

namespace Com.Airbnb.Lottie
{
    [Register("com/airbnb/lottie/LottieAnimationView", DoNotGenerateAcw = true)]
    public class LottieAnimationView : ImageView
    {
        readonly Dictionary<(string, Java.Lang.Object), LottieValueCallback> _callbacks = new Dictionary<(string, Java.Lang.Object), LottieValueCallback>();

        public LottieAnimationView(Context context) : base(context)
        {
        }

        public LottieAnimationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public float Speed { get; set; } = 1f;

        public bool IsLooping { get; private set; }

        /// <summary>The loaded animation; none is loaded on the headless device.</summary>
        public LottieComposition Composition { get; set; }

        public int MinFrame { get; private set; }

        public int MaxFrame { get; private set; } = int.MaxValue;

        public int Frame { get; set; }

        public void Loop(bool loop) => IsLooping = loop;

        public void SetMinAndMaxFrame(int minFrame, int maxFrame)
        {
            MinFrame = minFrame;
            MaxFrame = maxFrame;
            Frame = Math.Clamp(Frame, minFrame, maxFrame);
        }

        /// <summary>Plays the frame range once: with nothing drawn, it ends on the last frame.</summary>
        public void PlayAnimation()
        {
            Frame = MaxFrame;
        }

        public void AddValueCallback(KeyPath keyPath, Java.Lang.Object property, LottieValueCallback callback) => _callbacks[(keyPath.ToString(), property)] = callback;
    }

    public class LottieComposition : Java.Lang.Object
    {
        public float StartFrame { get; set; }

        public float EndFrame { get; set; }
    }

    /// <summary>The properties a value callback can set (Lottie's LottieProperty constants).</summary>
    public static class LottieProperty
    {
        public static readonly Java.Lang.Integer Color = new Java.Lang.Integer(1);
        public static readonly Java.Lang.Integer StrokeColor = new Java.Lang.Integer(2);
    }
}

namespace Com.Airbnb.Lottie.Model
{
    public class KeyPath : Java.Lang.Object
    {
        readonly string[] _keys;

        public KeyPath(params string[] keys)
        {
            _keys = keys;
        }

        public override string ToString() => string.Join("/", _keys);
    }
}

namespace Com.Airbnb.Lottie.Value
{
    public class LottieValueCallback : Java.Lang.Object
    {
        public LottieValueCallback(Java.Lang.Object value)
        {
            Value = value;
        }

        public Java.Lang.Object Value { get; private set; }

        public void SetValue(Java.Lang.Object value) => Value = value;
    }
}

namespace Lottie.Forms.Droid
{
    public class AnimationViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<AnimationView, LottieAnimationView>
    {
        public AnimationViewRenderer() : base(Xamarin.Forms.Forms.Context)
        {
        }

        public AnimationViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AnimationView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            if (Control == null)
                SetNativeControl(new LottieAnimationView(Context));
            Control.Speed = e.NewElement.Speed;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == AnimationView.SpeedProperty.PropertyName && Control != null)
                Control.Speed = Element.Speed;
        }
    }
}
