/*
 * Renders a CheckBox2 as an inflated layout holding two views: a ToggleButton that takes the taps
 * and a Lottie animation view that draws the box. A change of the toggle plays the check or
 * uncheck segment of the animation and writes the new value to the element's Selected. A change of
 * Selected from the element sets the toggle and jumps the animation to that state's resting frame.
 * The element's TintColor recolours one fill layer of the animation through a value callback.
 * HorizontalContentAlignment moves the animation view inside its relative layout.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Com.Airbnb.Lottie.Model;
using Com.Airbnb.Lottie.Value;
using DalnoZa.Android.Renderers;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using LottieValueCallback = Com.Airbnb.Lottie.Value.LottieValueCallback;

[assembly: ExportRenderer(typeof(CheckBox2), typeof(DalnoZa.Android.Renderers.CheckBoxRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class CheckBoxRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<CheckBox2, AView>
    {
        /// <summary>
        /// Path of layer names that selects the fill recoloured by TintColor; it is split on dots
        /// into three keys. It must match the layer names inside the animation asset.
        /// </summary>
        private const string TintColorKeyPath = "Box.Rectangle 1.Fill 1";

        private const int CheckStartFrame = 0;
        /// <summary>
        /// Frames 0 to 30 hold the check segment and frames 60 to 80 the uncheck segment. The end
        /// frame of each segment is also the resting frame for that state.
        /// </summary>
        private const int CheckEndFrame = 30;

        private const int UncheckStartFrame = 60;
        private const int UncheckEndFrame = 80;

        bool _isDisposed;
        bool _ignoreCheckChanged;

        ToggleButton _button;

        LottieAnimationView _animationView;
        LottieValueCallback _colorCallback;

        public CheckBoxRenderer(Context context) : base(context)
        {
            AutoPackage = false;
        }

        IElementController ElementController => Element;

        /// <summary>
        /// Automation works on the toggle, which holds the checked state, not on the outer layout.
        /// </summary>
        protected override AView ControlUsedForAutomation => _button;

        protected override void Dispose(bool disposing)
        {
            // Only the first disposing call detaches the checked-change handler and drops the view
            // references.
            if (disposing && !_isDisposed)
            {
                _isDisposed = true;

                if (_button != null)
                {
                    _button.CheckedChange -= OnCheckChanged;
                    _button = null;
                }
                _animationView = null;
                _colorCallback = null;
            }
            base.Dispose(disposing);
        }

        protected override AView CreateNativeControl()
        {
            var inflater = LayoutInflater.From(Context);
            // The layout must contain a ToggleButton with id checkbox and a LottieAnimationView
            // with id animation_view.
            var view = inflater.Inflate(Resource.Layout.layout_cb_checkbox, null);
            _button = view.FindViewById<ToggleButton>(Resource.Id.checkbox);
            _button.CheckedChange += OnCheckChanged;
            _animationView = view.FindViewById<LottieAnimationView>(Resource.Id.animation_view);
            // The animation plays at five times normal speed and runs once per change without
            // repeating.
            _animationView.Speed = 5f;
            _animationView.Loop(false);
            return view;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CheckBox2> e)
        {
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    var view = CreateNativeControl();

                    SetNativeControl(view);
                }

                // Forced, so that a new element always pins the animation to its resting frame
                // even when the toggle's state already matches.
                UpdateSelectedFromElement(true);
                UpdateTintColor();
                UpdateAlignment();
            }

            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Element == null)
            {
                return;
            }

            if (e.PropertyName == CheckBox2.SelectedProperty.PropertyName)
            {
                UpdateSelectedFromElement();
            }
            else if (e.PropertyName == CheckBox2.TintColorProperty.PropertyName)
            {
                UpdateTintColor();
            }
            else if (e.PropertyName == CheckBox2.HorizontalContentAlignmentProperty.PropertyName)
            {
                UpdateAlignment();
            }
        }

        protected override void SetContentDescription()
        {
            if (_button == null)
            {
                return;
            }

            // The automation name is written to the toggle's Text, not to its content description.
            _button.Text = (string)Element.GetValue(AutomationProperties.NameProperty);
        }

        /// <summary>
        /// Runs both for taps and for programmatic changes to Checked. The value written back to
        /// Selected re-enters UpdateSelectedFromElement, which finds Selected equal to Checked and
        /// returns, so the segment keeps playing.
        /// </summary>
        void OnCheckChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var selected = e.IsChecked;
            if (selected)
            {
                _animationView?.SetMinAndMaxFrame(0, CheckEndFrame);
            }
            else
            {
                _animationView?.SetMinAndMaxFrame(UncheckStartFrame, UncheckEndFrame);
            }
            _animationView?.PlayAnimation();

            ElementController.SetValueFromRenderer(CheckBox2.SelectedProperty, selected);
        }

        void UpdateSelectedFromElement(bool force = false)
        {
            if (Element == null)
            {
                return;
            }

            var selected = Element.Selected;

            // Nothing to do when the toggle already shows the element's value, as after a tap has
            // pushed its own value into Selected.
            if (force == false && selected == _button.Checked)
            {
                return;
            }


            _ignoreCheckChanged = true;
            try
            {
                // Setting Checked raises CheckedChange, which starts a segment. The frame pinning
                // below then replaces it with the resting frame.
                _button.Checked = selected;
            }
            finally
            {
                _ignoreCheckChanged = false;
            }

            // Example: true pins frame 30 and false pins frame 80.
            var frame = selected ? CheckEndFrame : UncheckEndFrame;

            _animationView.SetMinAndMaxFrame(frame, frame);
            _animationView.Frame = frame;
        }

        private void UpdateTintColor()
        {
            if (Element == null || _animationView == null)
            {
                return;
            }
            Xamarin.Forms.Color tintColor = Element.TintColor;
            // Default leaves the colours in the animation asset as they are.
            if (tintColor == Xamarin.Forms.Color.Default)
            {
                return;
            }
            var newTintColor = tintColor.ToAndroid().ToArgb();
            // The callback is created and registered for the fill colour only once; later tint
            // changes just update its value.
            if (_colorCallback == null)
            {
                var keyPathArray = TintColorKeyPath.Split('.');
                var keyPath = new KeyPath(keyPathArray);
                _colorCallback = new LottieValueCallback(newTintColor);
                _animationView.AddValueCallback(keyPath, LottieProperty.Color, _colorCallback);
            }
            else
            {
                _colorCallback.SetValue(newTintColor);
            }
        }

        private void UpdateAlignment()
        {
            if (_animationView == null || Element == null)
            {
                return;
            }

            // The animation view must sit in a RelativeLayout. All three horizontal rules are
            // removed first, so exactly one applies after the switch.
            var layoutParams = _animationView.LayoutParameters as global::Android.Widget.RelativeLayout.LayoutParams;

            layoutParams.RemoveRule(global::Android.Widget.LayoutRules.AlignParentStart);
            layoutParams.RemoveRule(global::Android.Widget.LayoutRules.CenterHorizontal);
            layoutParams.RemoveRule(global::Android.Widget.LayoutRules.AlignParentEnd);

            var alignment = Element.HorizontalContentAlignment;

            switch (alignment)
            {
                case DalnoZa.Controls.HorizontalContentAlignment.Start:
                    layoutParams.AddRule(global::Android.Widget.LayoutRules.AlignParentStart);
                    break;
                case HorizontalContentAlignment.Center:
                    layoutParams.AddRule(global::Android.Widget.LayoutRules.CenterHorizontal);
                    break;
                // End, and any other alignment value, pins the view to the parent's end.
                default:
                    layoutParams.AddRule(global::Android.Widget.LayoutRules.AlignParentEnd);
                    break;
            }
        }
    }
}
