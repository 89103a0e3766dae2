/*
 * Builds a visitor check-in form entirely in code: a title, name, company, mobile and email
 * entries, selector buttons with free-text fallbacks for nationality and citizenship, visitor type
 * and location selectors, a mobile validation label and an OK button, all bound by property path
 * to the binding context. Resources are looked up in the view first, then in the application. On
 * first appearance the first-name entry is focused after a short delay. Each new binding context
 * is subscribed to, and the layout shakes when InvalidSearchCount changes. Mobile input is
 * reverted keystroke by keystroke unless it parses as a number.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DalnoZa.Interactions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Views.Shared;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [PropertyChanged.DoNotNotify]
    public partial class SelfServiceVisitorDetailsView : CheckInTemplatedView
    {
        public SelfServiceVisitorDetailsView()
        {
            // InitializeComponent assigns MainLayout and EntryFirstname, which the appearing and
            // property-change handlers use later.
            InitializeComponent();
        }
        
        StackLayout MainLayout;
        Entry EntryFirstname;

        /// <summary>
        /// Every FindResource key used here must exist in the view or application resources, or the
        /// constructor throws KeyNotFoundException.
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
        /// The view's own dictionary is checked first, so a local key shadows an application key of
        /// the same name. If Application.Current is null, only the local dictionary is searched.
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
        /// BoolReverseConverter inverts the flag, so a mandatory value of true gives an allow-empty
        /// value of false.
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

        /// <summary>
        /// Name entries are always required, because AllowEmpty is fixed to false here. Email and
        /// free-text entries instead follow a bound mandatory flag.
        /// </summary>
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
        /// The BoxView is added first, so it sits behind the entry in the grid's single cell and
        /// serves as the rounded background.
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

        /// <summary>
        /// The grid is visible only while visiblePath is true. The same label text serves as both
        /// the placeholder and the value label.
        /// </summary>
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

        /// <summary>
        /// The two triggers watch the same isDefaultPath. True gives the placeholder color and
        /// false the normal entry color, so a button still showing its default looks like an empty
        /// field. For visitor types, the visibility path is also passed as the mandatory path.
        /// </summary>
        private Button CreateSelectorButton(string visiblePath, string commandPath, string displayPath, string isDefaultPath, string mandatoryPath)
        {
            var button = new Button { Style = (Style)FindResource("CheckInScreenEntryButton") };
            button.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            button.SetBinding(Button.CommandProperty, commandPath);
            button.SetBinding(ButtonExtensions.ValueLabelProperty, displayPath);
            button.SetBinding(ButtonExtensions.ValueIsDefaultProperty, isDefaultPath);
            button.SetBinding(ButtonExtensions.ValueAllowEmptyProperty, CreateReversedBinding(mandatoryPath));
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
        /// This holds the handle from WeakSubscribe. It is disposed and replaced whenever the
        /// binding context changes.
        /// </summary>
        IDisposable OnPropertyChangedSubscription;
        
        protected override void OnViewAppearing()
        {
            // Focus is scheduled only on the first appearance. The 500 ms timer runs once, because
            // the callback returns false.
            base.OnViewAppearing();
            // Give XF a chance to settle
            if (!_hasAlreadyAppeared)
                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                {
                    EntryFirstname.Focus();
                    return false; // Don't repeat the timer
                });

            // The flag is set after scheduling, so later appearances skip refocusing.
            _hasAlreadyAppeared = true;
        }

        bool _hasAlreadyAppeared = false;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The old subscription is released first, so a previous view model can no longer
            // trigger shakes. A context that is not INotifyPropertyChanged leaves the subscription
            // null.
            if (OnPropertyChangedSubscription != null)
            {
                OnPropertyChangedSubscription.Dispose();
                OnPropertyChangedSubscription = null;
            }

            if (BindingContext is INotifyPropertyChanged bindingContextPropertyChanged)
                OnPropertyChangedSubscription = bindingContextPropertyChanged.WeakSubscribe(OnPropertyChanged);
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The new value is not read, so any change notification for InvalidSearchCount shakes
            // the layout.
            if (e.PropertyName == nameof(SelfServiceVisitorDetailsViewModel.InvalidSearchCount))
            {
                // The returned task is not awaited.
                DoShakeAnimation(MainLayout);
            }
        }

        /// <summary>
        /// There are six 50 ms moves with amplitudes of 15, 10 and 5, about 300 ms in total.
        /// Setting TranslationX to 0 afterwards leaves the element centred.
        /// </summary>
        async Task DoShakeAnimation(VisualElement element)
        {
            uint timeout = 50;
            await element.TranslateTo(-15, 0, timeout);
            await element.TranslateTo(15, 0, timeout);
            await element.TranslateTo(-10, 0, timeout);
            await element.TranslateTo(10, 0, timeout);
            await element.TranslateTo(-5, 0, timeout);
            await element.TranslateTo(5, 0, timeout);
            element.TranslationX = 0;
        }

        /// <summary>
        /// Empty text is allowed so that the field can be cleared. Otherwise the text must parse as
        /// a Double. For example, typing "12a" fails and the text reverts to "12". That
        /// reassignment raises TextChanged again with "12", which parses, so the handler settles.
        /// </summary>
        void OnMobileChanged(object sender, TextChangedEventArgs e)
        {
            string keypadValue = e.NewTextValue;
            if (string.IsNullOrEmpty(keypadValue))
                return;

            bool isValidNumber = Double.TryParse(keypadValue, out _);
            if (!isValidNumber)
            {
                Entry entry = (Entry)sender;
                entry.Text = e.OldTextValue;
            }
        }

        void OnEmailChanged(object sender, TextChangedEventArgs e)
        {
            string keypadValue = e.NewTextValue;
            if (string.IsNullOrEmpty(keypadValue))
                return;
        }
    }
}
