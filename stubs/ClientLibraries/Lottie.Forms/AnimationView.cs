// Stand-in for Lottie.Forms' AnimationView (no registry serves it). No frame is drawn: playing means
// running for the frames the animation's JSON gives (ip to op at fr frames a second, scaled by
// Speed), and OnFinish is raised on the main thread when they have run. An animation that cannot
// be read does not play, as with Lottie.
using System;
using System.IO;
using System.Text.Json;
using Xamarin.Forms;

namespace Lottie.Forms
{
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(string), typeof(AnimationView), null);

        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimationView), true);

        public static readonly BindableProperty SpeedProperty =
            BindableProperty.Create(nameof(Speed), typeof(float), typeof(AnimationView), 1f);

        public static readonly BindableProperty IsPlayingProperty =
            BindableProperty.Create(nameof(IsPlaying), typeof(bool), typeof(AnimationView), false);

        int _run;

        public event EventHandler OnFinish;

        public string Animation
        {
            get => (string)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool AutoPlay
        {
            get => (bool)GetValue(AutoPlayProperty);
            set => SetValue(AutoPlayProperty, value);
        }

        public float Speed
        {
            get => (float)GetValue(SpeedProperty);
            set => SetValue(SpeedProperty, value);
        }

        public bool IsPlaying
        {
            get => (bool)GetValue(IsPlayingProperty);
            private set => SetValue(IsPlayingProperty, value);
        }

        public void Play() => PlayFrames(null, null);

        public void PlayFrameSegment(int from, int to) => PlayFrames(from, to);

        /// <summary>Stops the run and goes back to the first frame.</summary>
        public void Reset() => Pause();

        public void Pause()
        {
            _run++;
            IsPlaying = false;
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent != null && AutoPlay)
                Play();
        }

        /// <summary>The app's animations are assets: files in the Assets folder beside the program.</summary>
        static Stream OpenAnimation(string name) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", name));

        void PlayFrames(int? from, int? to)
        {
            var run = ++_run;
            double rate, first, last;
            try
            {
                using (var stream = OpenAnimation(Animation))
                using (var json = JsonDocument.Parse(stream))
                {
                    rate = json.RootElement.GetProperty("fr").GetDouble();
                    first = from ?? json.RootElement.GetProperty("ip").GetDouble();
                    last = to ?? json.RootElement.GetProperty("op").GetDouble();
                }
            }
            catch (Exception)
            {
                IsPlaying = false;
                return;
            }

            IsPlaying = true;
            var seconds = Math.Abs(last - first) / rate / Math.Abs(Speed);
            Device.StartTimer(TimeSpan.FromSeconds(seconds), () =>
            {
                if (run == _run)
                {
                    IsPlaying = false;
                    OnFinish?.Invoke(this, EventArgs.Empty);
                }
                return false;
            });
        }
    }
}
