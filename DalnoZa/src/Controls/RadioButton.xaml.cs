/*
 * Radio button built in XAML as a Grid whose AnimationView plays a Lottie animation of the
 * selection state. A click selects the button and plays frames 0 to 30. Other changes to Selected,
 * such as from a binding, jump straight to frame 30 or 80 without animating. _willAnimateChange is
 * set around the click's assignment, so the property-changed callback that runs inside it does not
 * cut the animation short. HorizontalContentAlignment is copied onto the animation view's
 * HorizontalOptions.
 */
using System;
using System.Runtime.CompilerServices;
using Lottie.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Extensions;

namespace DalnoZa.Controls
{
	public partial class RadioButton : Grid
	{
		const int SelectedStartFrame = 0;
		const int SelectedEndFrame = 30;
		
		const int UnselectedStartFrame = 60;
		const int UnselectedEndFrame = 80;

		bool _willAnimateChange = false;

		public static readonly BindableProperty SelectedProperty =
			BindableProperty.Create(
				nameof(Selected),
				typeof(bool),
				typeof(RadioButton),
				false,
				BindingMode.TwoWay,
				propertyChanged: OnSelectedChanged);

		public static readonly BindableProperty HorizontalContentAlignmentProperty =
			BindableProperty.Create(
				nameof(HorizontalContentAlignment),
				typeof(HorizontalContentAlignment),
				typeof(Xamarin.Forms.CheckBox),
				HorizontalContentAlignment.Center,
				BindingMode.OneWay,
				propertyChanged: OnHorizontalContentAlignmentChanged);

		public bool Selected
		{
			get => (bool)GetValue(SelectedProperty);
			set => SetValue(SelectedProperty, value);
		}
		
		public HorizontalContentAlignment HorizontalContentAlignment
		{
			get => (HorizontalContentAlignment)GetValue(HorizontalContentAlignmentProperty);
			set => SetValue(HorizontalContentAlignmentProperty, value);
		}
		
		public RadioButton()
		{
			InitializeComponent();
		}
		
		void ButtonClicked(object sender, EventArgs e)
		{
			try
			{
				_willAnimateChange = true;
				
				// A click never deselects: an already selected button stays as it is, and the
				// finally block still clears the flag.
				if (Selected)
					return;

				Selected = true;
				AnimationView.PlayFrameSegment(SelectedStartFrame, SelectedEndFrame);
			}
			finally
			{
				_willAnimateChange = false;
			}
		}

        static void OnSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var radioButton = bindable as RadioButton;
            if (radioButton == null)
                return;

            radioButton.SelectedChanged();
        }

		void SelectedChanged()
		{
			// Set only during a click, when ButtonClicked plays the animation segment itself.
			if (_willAnimateChange)
				return;
			
			if (Selected)
				AnimationView.SetFrame(SelectedEndFrame);
            else
				AnimationView.SetFrame(UnselectedEndFrame);
		}

		static void OnHorizontalContentAlignmentChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var radioButton = bindable as RadioButton;
			if (radioButton == null)
				return;

			// Start and End map to the matching LayoutOptions; any other value gives Center.
			var layoutOptions = GetLayoutOptionsForHorizontalContentAlignment((HorizontalContentAlignment)newValue);
			radioButton.AnimationView.HorizontalOptions = layoutOptions;
		}

		static LayoutOptions GetLayoutOptionsForHorizontalContentAlignment(HorizontalContentAlignment v)
		{
			switch (v)
			{
				case HorizontalContentAlignment.Start:
					return LayoutOptions.Start;
				case HorizontalContentAlignment.End:
					return LayoutOptions.End;
				default:
					return LayoutOptions.Center;
			}
		}
	}
}
