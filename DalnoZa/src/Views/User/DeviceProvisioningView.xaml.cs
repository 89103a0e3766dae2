/*
 * Builds, in code, a page made of three scroll layouts stacked in one grid: a provisioning form, a
 * deprovisioning form and a success panel. Their contents and visibility are bound to the binding
 * context. Two bindable booleans, bound to context properties of the same names, drive the
 * transitions between them. Setting one to true fades the matching form out and reveals the
 * success panel step by step. Setting it to false fades the panel back to whichever form is
 * visible. The two busy indicators are told when the view appears and disappears.
 */
using System;
using System.Threading.Tasks;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Lottie.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceProvisioningView : BaseView
    {
        #region Statics

        /// <summary>
        /// <see cref="ShowProvisionSuccess"/>
        /// </summary>
        public static readonly BindableProperty ShowProvisionSuccessProperty = BindableProperty.Create("ShowProvisionSuccess", typeof(bool), typeof(DeviceProvisioningView), false, BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(OnShowProvisionSuccessChanged));

        /// <summary>
        /// <see cref="ShowDeprovisionSuccess"/>
        /// </summary>
        public static readonly BindableProperty ShowDeprovisionSuccessProperty = BindableProperty.Create("ShowDeprovisionSuccess", typeof(bool), typeof(DeviceProvisioningView), false, BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(OnShowDeprovisionSuccessChanged));

        #endregion

        #region Fields

        /// <summary>
        /// Each of these is assigned in InitializeComponent, so all of them are null until the
        /// constructor has run.
        /// </summary>
        private DotActivityIndicator IsProvisionBusyIndicator;
        private DotActivityIndicator IsDeprovisionBusyIndicator;
        private CustomScrollView ProvisioningLayout;
        private CustomScrollView DeprovisioningLayout;
        private CustomScrollView SuccessLayout;
        private Label SuccessLabel;
        private AnimationView SuccessAnimation;
        private Button SuccessCloseButton;
        private Button ReprovisionButton;

        #endregion

        #region Properties

        public bool ShowProvisionSuccess { get { return (bool)GetValue(ShowProvisionSuccessProperty); } set { SetValue(ShowProvisionSuccessProperty, value); } }

        public bool ShowDeprovisionSuccess { get { return (bool)GetValue(ShowDeprovisionSuccessProperty); } set { SetValue(ShowDeprovisionSuccessProperty, value); } }

        #endregion

        #region Constructors

        public DeviceProvisioningView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Runs when the bound value changes. It ignores a bindable of any other type and starts
        /// the instance transition without awaiting it, so the property setter returns before the
        /// fades finish.
        /// </summary>
        private static void OnShowProvisionSuccessChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is DeviceProvisioningView item)) { return; }

            item.OnShowProvisionSuccessChanged();
        }

        private static void OnShowDeprovisionSuccessChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is DeviceProvisioningView item)) { return; }

            item.OnShowDeprovisionSuccessChanged();
        }

        /// <summary>
        /// Every success element starts transparent and the reprovision button is hidden. The form
        /// then fades out, the panel fades in, and the label, animation and close button appear in
        /// turn. The close button is fully shown after about 250+250+333+250+333+800+250 = 2466 ms.
        /// </summary>
        private async Task OnShowProvisionSuccessChanged()
        {
            // Animated
            if (ShowProvisionSuccess)
            {
                SuccessLabel.Opacity = 0;
                SuccessLabel.Text = Strings.DeviceProvisioning_ProvisionSuccess;
                SuccessAnimation.Reset();
                SuccessCloseButton.Opacity = 0;
                ReprovisionButton.Opacity = 0;
                ReprovisionButton.IsVisible = false;
                SuccessLayout.Opacity = 0;
                SuccessLayout.IsVisible = true;
                await ProvisioningLayout.FadeTo(0, 250);
                await SuccessLayout.FadeTo(1, 250);
                await Task.Delay(333);
                await SuccessLabel.FadeTo(1, 250);
                await Task.Delay(333);
                SuccessAnimation.Play();
                await Task.Delay(800);
                await SuccessCloseButton.FadeTo(1, 250);
                // Puts the form back to full opacity so it is not left at 0 after its fade-out.
                ProvisioningLayout.Opacity = 1;
            }

            // Not animated
            else
            {
                // This will include both. No double hack
                var view = DeprovisioningLayout.IsVisible ? DeprovisioningLayout : ProvisioningLayout;

                // Sets a known starting point for both fades, whatever state the showing sequence
                // left the two layouts in.
                view.Opacity = 0;
                SuccessLayout.Opacity = 1;

                await SuccessLayout.FadeTo(0, 250);
                await view.FadeTo(1, 250);

                // The panel is collapsed only after its fade, so it keeps covering the form in the
                // grid until it is transparent.
                SuccessLayout.IsVisible = false;
            }
        }

        /// <summary>
        /// Follows the provisioning sequence with the deprovision text, but here the reprovision
        /// button is made visible. It fades in 333 ms after the close button, so the whole run
        /// takes about 2466+333+250 = 3049 ms.
        /// </summary>
        private async Task OnShowDeprovisionSuccessChanged()
        {
            // Animated
            if (ShowDeprovisionSuccess)
            {
                SuccessLabel.Opacity = 0;
                SuccessLabel.Text = Strings.DeviceProvisioning_DeprovisionSuccess;
                SuccessAnimation.Reset();
                SuccessCloseButton.Opacity = 0;
                ReprovisionButton.Opacity = 0;
                ReprovisionButton.IsVisible = true;
                SuccessLayout.Opacity = 0;
                SuccessLayout.IsVisible = true;
                await DeprovisioningLayout.FadeTo(0, 250);
                await SuccessLayout.FadeTo(1, 250);
                await Task.Delay(333);
                await SuccessLabel.FadeTo(1, 250);
                await Task.Delay(333);
                SuccessAnimation.Play();
                await Task.Delay(800);
                await SuccessCloseButton.FadeTo(1, 250);
                await Task.Delay(333);
                await ReprovisionButton.FadeTo(1, 250);
                DeprovisioningLayout.Opacity = 1;
            }

            // Not animated
            else
            {
                // This will include both. No double hack
                var view = DeprovisioningLayout.IsVisible ? DeprovisioningLayout : ProvisioningLayout;

                view.Opacity = 0;
                SuccessLayout.Opacity = 1;

                await SuccessLayout.FadeTo(0, 250);
                await view.FadeTo(1, 250);

                SuccessLayout.IsVisible = false;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Marks both busy indicators as on screen. OnViewDisappearing clears the mark again.
        /// </summary>
        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsProvisionBusyIndicator.IsAppeared = true;
            IsDeprovisionBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsProvisionBusyIndicator.IsAppeared = false;
            IsDeprovisionBusyIndicator.IsAppeared = false;
        }

        #endregion

        /// <summary>
        /// The view's own bindable properties are bound before any child exists. Every other
        /// element binds to the context by property name, and the root grid becomes
        /// input-transparent while IsBusy is true.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetBinding(TitleProperty, "Title");
            this.SetBinding(ShowProvisionSuccessProperty, "ShowProvisionSuccess");
            this.SetBinding(ShowDeprovisionSuccessProperty, "ShowDeprovisionSuccess");

            // Provisioning
            var provisionKioskLabel = new Label();
            provisionKioskLabel.SetBinding(Label.TextProperty, "KioskName");

            var thisDeviceCheckBox = new CheckBox();
            thisDeviceCheckBox.SetBinding(CheckBox.IsCheckedProperty, "ProvisionThisDevice");

            var otherDeviceCheckBox = new CheckBox();
            otherDeviceCheckBox.SetBinding(CheckBox.IsCheckedProperty, "ProvisionOtherDevice");

            var codeLayout = new StackLayout();
            codeLayout.SetBinding(IsVisibleProperty, "ProvisionOtherDevice");

            var codeHelpButton = new Button { Text = "?" };
            codeHelpButton.SetBinding(Button.CommandProperty, "ProvisioningCodeHelpCommand");

            var codeEntry = new Entry();
            codeEntry.SetBinding(Entry.TextProperty, "ProvisioningCode");
            codeEntry.SetBinding(IsEnabledProperty, "ProvisionOtherDevice");
            codeEntry.SetBinding(Entry.IsReadOnlyProperty, "IsBusy");
            codeEntry.SetBinding(Entry.ReturnCommandProperty, "ProvisionCommand");

            codeLayout.Children.Add(codeHelpButton);
            codeLayout.Children.Add(codeEntry);

            var provisionButton = new Button { Text = "Provision" };
            provisionButton.SetBinding(Button.CommandProperty, "ProvisionCommand");
            provisionButton.SetBinding(IsEnabledProperty, "IsProvisionButtonEnabled");

            IsProvisionBusyIndicator = new DotActivityIndicator();
            IsProvisionBusyIndicator.SetBinding(IsVisibleProperty, "IsProvisionBusy");

            ProvisioningLayout = new CustomScrollView
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        provisionKioskLabel,
                        thisDeviceCheckBox,
                        otherDeviceCheckBox,
                        codeLayout,
                        provisionButton,
                        IsProvisionBusyIndicator
                    }
                }
            };
            ProvisioningLayout.SetBinding(IsVisibleProperty, "ShowProvisioning");

            // Deprovisioning
            var deprovisionKioskLabel = new Label();
            deprovisionKioskLabel.SetBinding(Label.TextProperty, "KioskName");

            var deprovisionButton = new Button { Text = "Deprovision" };
            deprovisionButton.SetBinding(Button.CommandProperty, "DeprovisionCommand");

            IsDeprovisionBusyIndicator = new DotActivityIndicator();
            IsDeprovisionBusyIndicator.SetBinding(IsVisibleProperty, "IsDeprovisionBusy");

            DeprovisioningLayout = new CustomScrollView
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        deprovisionKioskLabel,
                        deprovisionButton,
                        IsDeprovisionBusyIndicator
                    }
                }
            };
            DeprovisioningLayout.SetBinding(IsVisibleProperty, "ShowDeprovisioning");

            // Success
            SuccessLabel = new Label();
            SuccessAnimation = new AnimationView();

            SuccessCloseButton = new Button { Text = "Close" };
            SuccessCloseButton.SetBinding(Button.CommandProperty, "CloseCommand");

            ReprovisionButton = new Button { Text = "Provision again" };
            ReprovisionButton.SetBinding(Button.CommandProperty, "ProvisionAfterDeprovisionCommand");

            SuccessLayout = new CustomScrollView
            {
                IsVisible = false,
                Content = new StackLayout
                {
                    Children =
                    {
                        SuccessLabel,
                        SuccessAnimation,
                        SuccessCloseButton,
                        ReprovisionButton
                    }
                }
            };

            var rootLayout = new Grid
            {
                Children =
                {
                    ProvisioningLayout,
                    DeprovisioningLayout,
                    SuccessLayout
                }
            };
            rootLayout.SetBinding(InputTransparentProperty, "IsBusy");

            Content = rootLayout;
        }
    }
}
