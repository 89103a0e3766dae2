using DalnoZa.Controls;
using Lottie.Forms;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public partial class DeviceProvisioningView : BaseView
    {
        /// <summary>
        /// TwoWay binding with a change callback, so the view reacts when the bound model flips the
        /// success flag and can also push a reset back to it.
        /// </summary>
        public static readonly BindableProperty ShowProvisionSuccessProperty = BindableProperty.Create(nameof(ShowProvisionSuccess), typeof(bool), typeof(DeviceProvisioningView), false, BindingMode.TwoWay, propertyChanged: OnShowProvisionSuccessChanged);
        public static readonly BindableProperty ShowDeprovisionSuccessProperty = BindableProperty.Create(nameof(ShowDeprovisionSuccess), typeof(bool), typeof(DeviceProvisioningView), false, BindingMode.TwoWay, propertyChanged: OnShowDeprovisionSuccessChanged);

        /// <summary>
        /// Input is blocked on the root grid while IsBusy is set, and the code entry turns
        /// read-only.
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
