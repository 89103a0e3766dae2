using System;
using System.Collections.Generic;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Views.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfServiceVisitorDetailsView : CheckInTemplatedView
    {
        public SelfServiceVisitorDetailsView()
        {
            Analytics.TrackPage(Constants.PageNames.SelfServiceVisitorDetails);
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole page in code. The two styles must be added to Resources before any
        /// FindResource call that reads them, because page resources are searched first.
        /// </summary>
        private void InitializeComponent()
        {
            var yesNoButton = new Style(typeof(Button));
            yesNoButton.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 120d });
            yesNoButton.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 120d });
            yesNoButton.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 60 });
            yesNoButton.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 36d });
            yesNoButton.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = FindResource("LatoLightFontStyle") });
            Resources.Add("YesNoButton", yesNoButton);

            var validationMessage = new Style(typeof(Label));
            validationMessage.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 30, 0, 0) });
            validationMessage.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            validationMessage.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("CheckInScreenTextColor") });
            validationMessage.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 24d });
            validationMessage.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindResource("LatoLightFontStyle") });
            Resources.Add("ValidationMessage", validationMessage);

            MainLayout = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center };
            MainLayout.Children.Add(new Label
            {
                Style = (Style)FindResource("CheckInScreenTitleLabel"),
                Text = Strings.CheckInVisitorDetailsTitle
            });

            var fieldsLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 6,
                WidthRequest = 412
            };

            EntryFirstname = CreateNameEntry("Firstname", Strings.CheckInPlaceholderFirstname);
            fieldsLayout.Children.Add(CreateEntryGrid(EntryFirstname));
            fieldsLayout.Children.Add(CreateEntryGrid(CreateNameEntry("Surname", Strings.CheckInPlaceholderSurname)));
            fieldsLayout.Children.Add(CreateEntryGrid(CreateNameEntry("Company", Strings.CheckInPlaceholderCompany)));

            var mobileEntry = CreateEntry();
            mobileEntry.Placeholder = Strings.CheckInPlaceholderMobile;
            mobileEntry.SetBinding(Entry.TextProperty, "Mobile");
            mobileEntry.MaxLength = 15;
            mobileEntry.Keyboard = Keyboard.Telephone;
            mobileEntry.TextChanged += OnMobileChanged;
            fieldsLayout.Children.Add(CreateEntryGrid(mobileEntry));

            var emailEntry = CreateEntry();
            emailEntry.Placeholder = Strings.CheckInPlaceholderEmail;
            emailEntry.SetBinding(Entry.TextProperty, "Email");
            emailEntry.SetValue(EntryExtensions.ValueLabelProperty, Strings.CheckInPlaceholderEmail);
            emailEntry.SetBinding(EntryExtensions.ValueAllowEmptyProperty, CreateReversedBinding("VisitorEmailMandatory"));
            emailEntry.Keyboard = Keyboard.Email;
            emailEntry.TextChanged += OnEmailChanged;
            var emailGrid = CreateEntryGrid(emailEntry);
            emailGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowVisitorEmail");
            fieldsLayout.Children.Add(emailGrid);

            fieldsLayout.Children.Add(CreateSelectorButton("ShowNationalityDropdown", "NationalityCommand", "NationalityDropDownDisplay", "IsDefaultNationality", "NationalityMandatory"));
            fieldsLayout.Children.Add(CreateFreeTextGrid("ShowNationalityFreeText", "NationalityDisplay", Strings.CheckInDefaultNationalityLabel, "NationalityMandatory"));
            fieldsLayout.Children.Add(CreateSelectorButton("ShowCitizenshipDropdown", "CitizenshipCommand", "CitizenshipDropDownDisplay", "IsDefaultCitizenship", "CitizenshipMandatory"));
            fieldsLayout.Children.Add(CreateFreeTextGrid("ShowCitizenshipFreeText", "CitizenshipDisplay", Strings.CheckInDefaultCitizenshipLabel, "CitizenshipMandatory"));
            fieldsLayout.Children.Add(CreateSelectorButton("ShowVisitorTypes", "VisitorTypeCommand", "VisitorTypeDisplay", "IsDefaultVisitorType", "ShowVisitorTypes"));
            fieldsLayout.Children.Add(CreateSelectorButton("ShowVisitorLocations", "VisitorLocationCommand", "VisitorLocationDisplay", "IsDefaultVisitorLocation", "VisitorLocationMandatory"));

            var mobileValidation = new Label { Style = validationMessage, Text = Strings.CheckInInvalidMobile };
            mobileValidation.SetBinding(VisualElement.IsVisibleProperty, "ShowMobileValidation");
            fieldsLayout.Children.Add(mobileValidation);

            MainLayout.Children.Add(fieldsLayout);

            var buttonLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 30, 0, 0)
            };
            var okButton = new Button
            {
                Text = Strings.Dialog_OkButton,
                Style = yesNoButton,
                BackgroundColor = (Color)FindResource("CheckInAcceptButtonBackgroundColor"),
                TextColor = (Color)FindResource("CheckInAcceptButtonTextColor")
            };
            okButton.SetBinding(Button.CommandProperty, "OkCommand");
            buttonLayout.Children.Add(okButton);
            MainLayout.Children.Add(buttonLayout);

            var scrollView = new CheckInAboveKeyboardScrollView { Content = MainLayout };
            var keyboardGrid = new CheckInAboveKeyboardGrid();
            keyboardGrid.Children.Add(scrollView);
            Content = keyboardGrid;
        }

        /// <summary>
        /// Looks in the page resources first, then the application resources. A missing key throws
        /// instead of returning null, so a misspelt style or colour key fails as soon as the page
        /// is built.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        /// <summary>
        /// Turns a "mandatory" flag into "allow empty": when the field is mandatory, an empty value
        /// is not allowed.
        /// </summary>
        private Binding CreateReversedBinding(string path)
        {
            return new Binding(path, converter: (IValueConverter)FindResource("BoolReverseConverter"));
        }

        private Entry CreateEntry()
        {
            return new Entry
            {
                Margin = new Thickness(7, 0, 7, 0),
                Style = (Style)FindResource("CheckInScreenEntry")
            };
        }

        private Entry CreateNameEntry(string path, string label)
        {
            var entry = CreateEntry();
            entry.SetBinding(Entry.TextProperty, path);
            entry.SetValue(EntryExtensions.ValueLabelProperty, label);
            entry.SetValue(EntryExtensions.ValueAllowEmptyProperty, false);
            entry.Keyboard = CustomKeyboard.PersonName;
            return entry;
        }

        /// <summary>
        /// The BoxView is added before the entry, so it sits behind it in the same cell and acts as
        /// the rounded background.
        /// </summary>
        private Grid CreateEntryGrid(Entry entry)
        {
            var grid = new Grid();
            grid.Children.Add(new BoxView
            {
                BackgroundColor = (Color)FindResource("CheckInScreenEntryBackgroundColor"),
                CornerRadius = 6
            });
            grid.Children.Add(entry);
            return grid;
        }

        private Grid CreateFreeTextGrid(string visiblePath, string textPath, string label, string mandatoryPath)
        {
            var entry = CreateEntry();
            entry.SetBinding(Entry.TextProperty, textPath);
            entry.Placeholder = label;
            entry.SetValue(EntryExtensions.ValueLabelProperty, label);
            entry.SetBinding(EntryExtensions.ValueAllowEmptyProperty, CreateReversedBinding(mandatoryPath));
            entry.Keyboard = Keyboard.Text;
            var grid = CreateEntryGrid(entry);
            grid.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            return grid;
        }

        private Button CreateSelectorButton(string visiblePath, string commandPath, string displayPath, string isDefaultPath, string mandatoryPath)
        {
            var button = new Button { Style = (Style)FindResource("CheckInScreenEntryButton") };
            button.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            button.SetBinding(Button.CommandProperty, commandPath);
            button.SetBinding(ButtonExtensions.ValueLabelProperty, displayPath);
            button.SetBinding(ButtonExtensions.ValueIsDefaultProperty, isDefaultPath);
            button.SetBinding(ButtonExtensions.ValueAllowEmptyProperty, CreateReversedBinding(mandatoryPath));
            // The two triggers are opposite values of the same flag. A default (unchosen) value
            // shows in the placeholder colour, and a chosen one shows in the entry text colour.
            button.Triggers.Add(CreateTextColorTrigger(isDefaultPath, true, "CheckInScreenPlaceholderTextColor"));
            button.Triggers.Add(CreateTextColorTrigger(isDefaultPath, false, "CheckInScreenEntryTextColor"));
            return button;
        }

        private DataTrigger CreateTextColorTrigger(string path, bool value, string colorKey)
        {
            var trigger = new DataTrigger(typeof(Button)) { Binding = new Binding(path), Value = value };
            trigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = FindResource(colorKey) });
            return trigger;
        }

        /// <summary>
        /// Validity is set before padding on every keystroke, and both use the new text.
        /// </summary>
        private void OnMobileChanged(object? sender, TextChangedEventArgs e)
        {
            if (sender == null) throw new ArgumentNullException(nameof(sender));
            UpdateMobileValidity(e);
            UpdateMobilePadding(e);
        }

        /// <summary>
        /// Does nothing if the binding context is not the expected view model.
        /// </summary>
        private void UpdateMobileValidity(TextChangedEventArgs e)
        {
            var visitor = BindingContext as SelfServiceVisitorDetailsViewModel;
            var phone = e.NewTextValue;
            visitor?.SetMobileValidity(ShadowPhoneValidator.IsValid(phone));
        }

        /// <summary>
        /// A valid number clears the padding hint by passing null. Otherwise the first padding
        /// digits for the partial number are passed on.
        /// </summary>
        private void UpdateMobilePadding(TextChangedEventArgs e)
        {
            var visitor = BindingContext as SelfServiceVisitorDetailsViewModel;
            var phone = e.NewTextValue;
            if (ShadowPhoneValidator.IsValid(phone))
            {
                visitor?.SetMobilePadding(null);
                return;
            }

            var paddings = ShadowPhoneValidator.GetFirstPaddingDigits(phone);
            visitor?.SetMobilePadding(paddings);
        }

        private void OnEmailChanged(object? sender, TextChangedEventArgs e)
        {
            if (sender == null) throw new ArgumentNullException(nameof(sender));
            var newText = e.NewTextValue;

            // Validate the email
            bool valid;
            bool emailEmpty = String.IsNullOrWhiteSpace(newText);
            var visitor = BindingContext as SelfServiceVisitorDetailsViewModel;
            // Unlike the mobile handler, which does nothing without the view model, this throws
            // when BindingContext is not a SelfServiceVisitorDetailsViewModel.
            if (visitor == null) throw new ArgumentNullException();
            var mandatory = visitor.VisitorEmailMandatory;
            // Whitespace-only text still has a length, so it goes through IsEmailValid here while
            // emailEmpty is true. The two flags are set independently.
            if (newText?.Length > 0)
            {
                // Only validate the email if it's not empty
                valid = PageHelper.IsEmailValid(newText);
            }
            else
            {
                // If it is empty then search into the mandatory field to know if it is an error
                valid = !mandatory;
            }

            // The view model gets both the "empty" and the "valid" flags, so it can tell an empty
            // optional field from an invalid address.
            visitor.SetEmailEmptyValidity(emailEmpty);
            visitor.SetEmailValidity(valid);
        }
    }
}
