using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using AppViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
    public partial class ServiceNowView : BaseView
    {
        private Grid MainLayout;
        private Editor txtIssue;
        private Entry txtTelephone;
        private DotActivityIndicator IsSaveBusyIndicator;

        private void InitializeComponent()
        {
            MainLayout = new Grid();
            txtIssue = new Editor();
            txtTelephone = new Entry();
            IsSaveBusyIndicator = new DotActivityIndicator();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterName(nameScope, "MainLayout", MainLayout);
            RegisterName(nameScope, "txtIssue", txtIssue);
            RegisterName(nameScope, "txtTelephone", txtTelephone);
            RegisterName(nameScope, "IsSaveBusyIndicator", IsSaveBusyIndicator);

            Title = Strings.Menu_ServiceNowButton;

            AddResources();

            var stackLayout = new StackLayout { Style = GetStyle("RowStackLayout") };

            // Site
            var siteGrid = new Grid { Style = GetStyle("RowGrid") };
            siteGrid.Children.Add(new Label { Style = GetStyle("RowLabel"), Text = Strings.ServiceNow_Site });
            var siteNameLabel = CreateValueLabel();
            siteNameLabel.SetBinding(Label.TextProperty, "_siteName");
            siteGrid.Children.Add(siteNameLabel);
            var siteIdLabel = new Label { Style = GetStyle("RowValueLabel") };
            siteIdLabel.SetBinding(Label.TextProperty, "_siteId");
            siteIdLabel.IsVisible = false;
            siteGrid.Children.Add(siteIdLabel);
            stackLayout.Children.Add(siteGrid);
            stackLayout.Children.Add(CreateRowSeparator());

            // Location
            var locationGrid = new Grid { Style = GetStyle("RowGrid") };
            var locationTypeLabel = new Label { Style = GetStyle("RowLabel") };
            locationTypeLabel.SetBinding(Label.TextProperty, "_locationType");
            locationGrid.Children.Add(locationTypeLabel);
            var locationLabel = CreateValueLabel();
            locationLabel.SetBinding(Label.TextProperty, "_location");
            locationGrid.Children.Add(locationLabel);
            stackLayout.Children.Add(locationGrid);
            stackLayout.Children.Add(CreateRowSeparator());

            // Category
            var categoryGrid = new Grid { Style = GetStyle("RowGrid") };
            categoryGrid.Children.Add(new Label { Style = GetStyle("RowLabel"), Text = Strings.ServiceNow_Category });
            var categoryButton = new Button { Style = GetStyle("RowButton") };
            categoryButton.SetBinding(Button.TextProperty, "_category");
            categoryButton.SetBinding(Button.CommandProperty, "SelectCategory");
            categoryButton.SetValue(AutomationProperties.NameProperty, Strings.ServiceNow_Category);
            categoryButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "_category");
            categoryGrid.Children.Add(categoryButton);
            stackLayout.Children.Add(categoryGrid);
            stackLayout.Children.Add(CreateRowSeparator());

            // Subcategory
            var subCategoryGrid = new Grid { Style = GetStyle("RowGrid") };
            subCategoryGrid.Children.Add(new Label { Style = GetStyle("RowLabel"), Text = Strings.ServiceNow_SubCategory });
            var subCategoryButton = new Button { Style = GetStyle("RowButton") };
            subCategoryButton.SetBinding(Button.TextProperty, "_subCategory");
            subCategoryButton.SetBinding(Button.CommandProperty, "SelectSubCategory");
            subCategoryButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "_subCategory");
            subCategoryGrid.Children.Add(subCategoryButton);
            stackLayout.Children.Add(subCategoryGrid);
            stackLayout.Children.Add(CreateRowSeparator());

            // Issue
            var issueGrid = new Grid { Style = GetStyle("RowGrid") };
            var issueLabel = new Label { Style = GetStyle("RowLabel"), Text = Strings.ServiceNow_Issue };
            issueLabel.SetValue(AppViewExtensions.FocusElementOnTapProperty, txtIssue);
            issueGrid.Children.Add(issueLabel);
            stackLayout.Children.Add(issueGrid);

            if (Device.RuntimePlatform == Device.iOS)
            {
                txtIssue.Margin = new Thickness(0, 4, 0, 9);
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                txtIssue.Margin = new Thickness(0, 4, 0, 7);
            }
            txtIssue.Keyboard = Keyboard.Text;
            txtIssue.SetBinding(Editor.TextProperty, "_issue");
            txtIssue.TextColor = (Color)FindStaticResource("EntryTextColor");
            txtIssue.FontFamily = (string)FindStaticResource("LatoRegularFontStyle");
            txtIssue.FontSize = 16;
            txtIssue.BackgroundColor = Color.Transparent;
            txtIssue.MaxLength = 4000;
            txtIssue.AutoSize = EditorAutoSizeOption.TextChanges;
            txtIssue.SetValue(EditorExtensions.AutoSizingMinLinesProperty, 1);
            txtIssue.SetValue(EditorExtensions.AutoSizingMaxLinesProperty, 100);
            txtIssue.SetValue(EditorExtensions.NoBorderStyleProperty, true);
            txtIssue.PlaceholderColor = Color.Transparent;
            txtIssue.SetValue(AutomationProperties.NameProperty, Strings.BookRoom_NotesLabel);
            stackLayout.Children.Add(txtIssue);
            stackLayout.Children.Add(CreateRowSeparator());

            // Telephone
            var telephoneGrid = new Grid { Style = GetStyle("RowGrid") };
            var telephoneLabel = new Label { Style = GetStyle("RowLabel"), Text = Strings.ServiceNow_Telephone };
            telephoneLabel.SetValue(AppViewExtensions.FocusElementOnTapProperty, txtTelephone);
            telephoneGrid.Children.Add(telephoneLabel);
            txtTelephone.Style = GetStyle("RowEntry");
            txtTelephone.MaxLength = 100;
            txtTelephone.SetBinding(Entry.TextProperty, "_telephone");
            txtTelephone.PlaceholderColor = Color.Transparent;
            telephoneGrid.Children.Add(txtTelephone);
            stackLayout.Children.Add(telephoneGrid);
            stackLayout.Children.Add(CreateRowSeparator());

            // Submit
            var submitGrid = new Grid
            {
                Margin = new Thickness(0, 30, 0, 0),
                HeightRequest = 44
            };
            submitGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });

            var submitButton = new Button
            {
                Style = GetStyle("BottomButtonAccessible"),
                Text = Strings.ServiceNow_Submit,
                TextColor = Color.White,
                BackgroundColor = (Color)FindStaticResource("Gainsboro")
            };
            submitButton.SetBinding(Button.CommandProperty, "SubmitCommand");
            submitButton.SetBinding(VisualElement.IsEnabledProperty, "IsSubmitEnabled");
            submitButton.Triggers.Add(CreateButtonTrigger("IsSubmitEnabled", "true", VisualElement.BackgroundColorProperty, FindStaticResource("FloatingActionBackgroundColor")));
            submitButton.Triggers.Add(CreateButtonTrigger("IsSubmitEnabled", "false", VisualElement.BackgroundColorProperty, FindStaticResource("Gainsboro")));
            submitButton.Triggers.Add(CreateButtonTrigger("IsBusy", "true", Button.TextColorProperty, Color.Transparent));
            submitButton.Triggers.Add(CreateButtonTrigger("IsBusy", "false", Button.TextColorProperty, Color.White));
            submitGrid.Children.Add(submitButton);

            IsSaveBusyIndicator.Style = GetStyle("DotActivityIndicatorOverButton");
            IsSaveBusyIndicator.SetValue(DotActivityIndicator.ColorProperty, Color.White);
            IsSaveBusyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
            submitGrid.Children.Add(IsSaveBusyIndicator);
            stackLayout.Children.Add(submitGrid);

            var scrollView = new CustomScrollView { Content = stackLayout };
            MainLayout.Children.Add(scrollView);
            Content = MainLayout;
        }

        private void AddResources()
        {
            Resources.Add("RowLayout", new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnSpacingProperty, Value = 2.0 },
                    new Setter
                    {
                        Property = Grid.ColumnDefinitionsProperty,
                        Value = new ColumnDefinitionCollection
                        {
                            new ColumnDefinition { Width = GridLength.Auto },
                            new ColumnDefinition { Width = GridLength.Star }
                        }
                    },
                    new Setter
                    {
                        Property = Grid.RowDefinitionsProperty,
                        Value = new RowDefinitionCollection { new RowDefinition { Height = new GridLength(30) } }
                    }
                }
            });

            Resources.Add("RowSeparator", new Style(typeof(CustomBoxView))
            {
                Setters =
                {
                    new Setter { Property = BoxView.ColorProperty, Value = FindStaticResource("Gainsboro") },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 1.0 },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 2) }
                }
            });

            Resources.Add("RowLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnProperty, Value = 0 },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = (bool?)false },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("LatoRegularFontStyle") },
                    new Setter { Property = Label.FontSizeProperty, Value = 16.0 },
                    new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("NightRider") }
                }
            });

            Resources.Add("RowEntry", new Style(typeof(Entry))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnProperty, Value = 1 },
                    new Setter { Property = Entry.FontFamilyProperty, Value = FindStaticResource("LatoRegularFontStyle") },
                    new Setter { Property = Entry.FontSizeProperty, Value = 16.0 },
                    new Setter { Property = Entry.TextColorProperty, Value = FindStaticResource("EntryTextColor") },
                    new Setter { Property = InputView.KeyboardProperty, Value = Keyboard.Text },
                    new Setter { Property = Entry.ReturnTypeProperty, Value = ReturnType.Done },
                    new Setter { Property = Entry.HorizontalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter { Property = EntryExtensions.NoBorderStyleProperty, Value = true },
                    new Setter
                    {
                        Property = VisualElement.IsEnabledProperty,
                        Value = new Binding("IsBusy", converter: (IValueConverter)FindStaticResource("BoolReverseConverter"))
                    },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = (bool?)true }
                }
            });

            Resources.Add("RowButton", new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnSpanProperty, Value = 2 },
                    new Setter { Property = Button.PaddingProperty, Value = new Thickness(0) },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent },
                    new Setter { Property = Button.FontFamilyProperty, Value = FindStaticResource("LatoRegularFontStyle") },
                    new Setter { Property = Button.FontSizeProperty, Value = 16.0 },
                    new Setter { Property = Button.TextColorProperty, Value = FindStaticResource("EntryTextColor") },
                    new Setter { Property = ButtonExtensions.HorizontalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter
                    {
                        Property = VisualElement.IsEnabledProperty,
                        Value = new Binding("IsBusy", converter: (IValueConverter)FindStaticResource("BoolReverseConverter"))
                    },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = (bool?)true },
                    new Setter { Property = AutomationPropertiesExtensions.HintIosOnlyProperty, Value = Strings.Button_AutomationHint }
                }
            });

            Resources.Add("RowCheckBox", new Style(typeof(CheckBox2))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnSpanProperty, Value = 2 },
                    new Setter { Property = CheckBox2.TintColorProperty, Value = FindStaticResource("FloatingActionBackgroundColor") },
                    new Setter { Property = CheckBox2.HorizontalContentAlignmentProperty, Value = HorizontalContentAlignment.End },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = (bool?)true }
                }
            });

            Resources.Add("RowGrid", new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter
                    {
                        Property = Grid.RowDefinitionsProperty,
                        Value = new RowDefinitionCollection { new RowDefinition { Height = new GridLength(40) } }
                    }
                }
            });
        }

        private Label CreateValueLabel()
        {
            return new Label
            {
                Style = GetStyle("RowValueLabel"),
                TextColor = (Color)FindStaticResource("EntryTextColor"),
                FontFamily = (string)FindStaticResource("LatoRegularFontStyle"),
                FontSize = 16
            };
        }

        private CustomBoxView CreateRowSeparator()
        {
            return new CustomBoxView { Style = GetStyle("RowSeparator") };
        }

        private static DataTrigger CreateButtonTrigger(string path, object value, BindableProperty property, object setterValue)
        {
            var trigger = new DataTrigger(typeof(Button))
            {
                Binding = new Binding(path),
                Value = value
            };
            trigger.Setters.Add(new Setter { Property = property, Value = setterValue });
            return trigger;
        }

        private Style GetStyle(string key)
        {
            return (Style)FindStaticResource(key);
        }

        private object FindStaticResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // TryGetValue also searches the merged dictionaries (the theme's shared one), which the
            // indexer does not.
            if (Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            throw new System.Collections.Generic.KeyNotFoundException(key);
        }

        private static void RegisterName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            if (element.StyleId == null)
            {
                element.StyleId = name;
            }
        }
    }
}
