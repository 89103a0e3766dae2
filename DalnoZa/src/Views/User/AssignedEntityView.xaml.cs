/*
 * Builds in code a page that shows an assigned entity: title, message, a from/to date pair with a
 * clear button, description, a list of assignment exceptions and a save button, all bound by
 * property name to the binding context. InitializeComponent first adds its styles to the page's
 * Resources and then builds the tree, so the later GetResource lookups find them. Rows of the
 * exception list come from ExceptionRowTemplate. When the bound context's AssignmentExceptions
 * collection changes, the list and scroll view are remeasured.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlFilePath("Views/User/AssignedEntityView.xaml")]
    public partial class AssignedEntityView : BaseView
    {
        public AssignedEntityView()
        {
            // Runs the layout builder defined below, which creates IsSaveBusyIndicator, so it has
            // to run before OnViewAppearing touches that field.
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // IsAppeared follows the page's appearing state, while the indicator's visibility is
            // bound separately to IsSaveBusy.
            IsSaveBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsSaveBusyIndicator.IsAppeared = false;
        }

        #region Fields

        private AssignedEntityView AssignedEntityViewInstance;
        private CustomScrollView ScrollView;
        private BindableStackLayout ExceptionList;
        private DotActivityIndicator IsSaveBusyIndicator;

        /// <summary>
        /// Kept so the handler can be detached from the previous context's collection when the
        /// context changes; without this, an old collection would keep forcing relayouts here.
        /// </summary>
        private AssignedEntityViewModel _boundContext;

        #endregion

        #region Overrides of Element

        protected override void OnBindingContextChanged()
        {
            // A null context or one of another type leaves the current subscription in place.
            if (BindingContext is AssignedEntityViewModel context)
            {
                if (_boundContext != null)
                {
                    _boundContext.AssignmentExceptions.CollectionChanged -= OnExceptionsCollectionChanged;
                }
                context.AssignmentExceptions.CollectionChanged += OnExceptionsCollectionChanged;
                _boundContext = context;
            }
            base.OnBindingContextChanged();
        }

        #endregion

        #region Layout

        private void InitializeComponent()
        {
            AssignedEntityViewInstance = this;
            this.SetBinding(TitleProperty, "ViewTitle");

            Resources.Add("RowLayout", new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnSpacingProperty, Value = 2d },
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
                        Value = new RowDefinitionCollection
                        {
                            new RowDefinition { Height = 40 }
                        }
                    }
                }
            });

            Resources.Add("RowSeparator", new Style(typeof(CustomBoxView))
            {
                Setters =
                {
                    new Setter { Property = BoxView.ColorProperty, Value = GetResource<object>("Gainsboro") },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 2) }
                }
            });

            Resources.Add("RowLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnProperty, Value = 0 },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = false },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.FontFamilyProperty, Value = GetResource<object>("LatoRegularFontStyle") },
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.TextColorProperty, Value = GetResource<object>("NightRider") }
                }
            });

            Resources.Add("RowEntry", new Style(typeof(Entry))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnProperty, Value = 1 },
                    new Setter { Property = Entry.FontFamilyProperty, Value = GetResource<object>("LatoHeavyFontStyle") },
                    new Setter { Property = Entry.FontSizeProperty, Value = 16d },
                    new Setter { Property = Entry.TextColorProperty, Value = GetResource<object>("EntryTextColor") },
                    new Setter { Property = InputView.KeyboardProperty, Value = Keyboard.Text },
                    new Setter { Property = Entry.ReturnTypeProperty, Value = ReturnType.Done },
                    new Setter { Property = Entry.HorizontalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter { Property = EntryExtensions.NoBorderStyleProperty, Value = true },
                    new Setter
                    {
                        Property = VisualElement.IsEnabledProperty,
                        Value = new Binding("IsBusy", converter: GetResource<IValueConverter>("BoolReverseConverter"))
                    },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = true }
                }
            });

            Resources.Add("RowButton", new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnSpanProperty, Value = 2 },
                    new Setter { Property = Button.PaddingProperty, Value = new Thickness(0) },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent },
                    new Setter { Property = Button.FontFamilyProperty, Value = GetResource<object>("LatoHeavyFontStyle") },
                    new Setter { Property = Button.FontSizeProperty, Value = 16d },
                    new Setter { Property = Button.TextColorProperty, Value = GetResource<object>("EntryTextColor") },
                    new Setter { Property = ButtonExtensions.HorizontalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter
                    {
                        Property = VisualElement.IsEnabledProperty,
                        Value = new Binding("IsBusy", converter: GetResource<IValueConverter>("BoolReverseConverter"))
                    },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = true },
                    new Setter { Property = AutomationPropertiesExtensions.HintIosOnlyProperty, Value = Strings.Button_AutomationHint }
                }
            });

            Resources.Add("RowCheckBox", new Style(typeof(CheckBox2))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnSpanProperty, Value = 2 },
                    new Setter { Property = CheckBox2.TintColorProperty, Value = GetResource<object>("FloatingActionBackgroundColor") },
                    new Setter { Property = CheckBox2.HorizontalContentAlignmentProperty, Value = HorizontalContentAlignment.End },
                    new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = true }
                }
            });

            Resources.Add("DescriptionLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 20, 0, 10) },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap },
                    new Setter { Property = Label.FontFamilyProperty, Value = GetResource<object>("LatoRegularFontStyle") },
                    new Setter { Property = Label.FontSizeProperty, Value = 17d },
                    new Setter { Property = Label.TextColorProperty, Value = GetResource<object>("NightRider") }
                }
            });

            Resources.Add("TitleLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 5) },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap },
                    new Setter { Property = Label.FontFamilyProperty, Value = GetResource<object>("LatoHeavyFontStyle") },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.FontSizeProperty, Value = 20d },
                    new Setter { Property = Label.TextColorProperty, Value = GetResource<object>("BlueLagoon") }
                }
            });

            Resources.Add("NoticeValue", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 8, 0, 0) },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap },
                    new Setter { Property = Label.FontFamilyProperty, Value = GetResource<object>("LatoRegularFontStyle") },
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.TextColorProperty, Value = GetResource<object>("Black") }
                }
            });

            ScrollView = new CustomScrollView();
            Grid.SetRow(ScrollView, 1);

            var contentStack = new StackLayout
            {
                Padding = new Thickness(20),
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var titleLabel = new Label { Style = GetResource<Style>("TitleLabel") };
            titleLabel.SetBinding(Label.TextProperty, "EntityName");
            contentStack.Children.Add(titleLabel);

            var detailsStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var messageLabel = new Label { Style = GetResource<Style>("DescriptionLabel") };
            messageLabel.SetBinding(Label.TextProperty, "Message");
            detailsStack.Children.Add(messageLabel);

            var datesGrid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = 20 }
                }
            };

            var datesStack = new StackLayout { Orientation = StackOrientation.Horizontal };

            var dateFromButton = new Button
            {
                Style = GetResource<Style>("RowButton"),
                FontFamily = GetResource<string>("LatoHeavyFontStyle"),
                FontSize = 16
            };
            dateFromButton.SetBinding(Button.TextProperty, "DateFromDisplay");
            dateFromButton.SetBinding(Button.CommandProperty, "ChangeDateFromCommand");
            dateFromButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "DateFromDisplay");
            datesStack.Children.Add(dateFromButton);

            var toLabel = new Label
            {
                Style = GetResource<Style>("RowLabel"),
                Text = "to"
            };
            Grid.SetColumn(toLabel, 1);
            datesStack.Children.Add(toLabel);

            var dateToButton = new Button
            {
                Style = GetResource<Style>("RowButton"),
                FontFamily = GetResource<string>("LatoHeavyFontStyle"),
                FontSize = 16
            };
            dateToButton.SetBinding(Button.TextProperty, "DateToDisplay");
            dateToButton.SetBinding(Button.CommandProperty, "ChangeDateToCommand");
            dateToButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "DateToDisplay");
            datesStack.Children.Add(dateToButton);

            datesGrid.Children.Add(datesStack);

            var clearToDateButton = new Button
            {
                Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0, 0, 0),
                CornerRadius = 2,
                FontFamily = GetResource<string>("LatoRegularFontStyle"),
                FontSize = 14,
                BackgroundColor = Color.Transparent,
                ImageSource = "icon_unprovisioned"
            };
            Grid.SetColumn(clearToDateButton, 1);
            clearToDateButton.SetValue(DalnoZa.Extensions.ViewExtensions.TintColorProperty, GetResource<Color>("Pelorous"));
            clearToDateButton.SetBinding(Button.CommandProperty, "ClearToDateCommand");
            clearToDateButton.SetBinding(VisualElement.IsVisibleProperty, "ToDateClearVisible");
            datesGrid.Children.Add(clearToDateButton);

            detailsStack.Children.Add(datesGrid);

            detailsStack.Children.Add(new CustomBoxView { Style = GetResource<Style>("RowSeparator") });

            var descriptionLabel = new Label { Style = GetResource<Style>("DescriptionLabel") };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");
            detailsStack.Children.Add(descriptionLabel);

            var exceptionsGrid = new Grid
            {
                Margin = new Thickness(0, 10, 0, 5),
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var exceptionsLabel = new Label
            {
                Margin = new Thickness(0),
                VerticalTextAlignment = TextAlignment.Center,
                Text = Strings.EntityAssignmentExceptions_Label,
                FontFamily = GetResource<string>("LatoRegularFontStyle"),
                FontSize = 16,
                TextColor = GetResource<Color>("NightRider")
            };
            Grid.SetColumn(exceptionsLabel, 0);
            exceptionsGrid.Children.Add(exceptionsLabel);

            var addExceptionButton = new Button
            {
                Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(6, 4),
                CornerRadius = 2,
                FontFamily = GetResource<string>("LatoRegularFontStyle"),
                FontSize = 16,
                BackgroundColor = Color.Transparent,
                TextColor = GetResource<Color>("Pelorous"),
                Text = Strings.EntityAssignmentExceptionAdd
            };
            Grid.SetColumn(addExceptionButton, 1);
            addExceptionButton.SetBinding(Button.CommandProperty, "AddExceptionCommand");
            exceptionsGrid.Children.Add(addExceptionButton);

            var noExceptionsLabel = new Label
            {
                Margin = new Thickness(0),
                VerticalTextAlignment = TextAlignment.Center,
                Text = Strings.None_List,
                FontFamily = GetResource<string>("LatoRegularFontStyle"),
                FontSize = 16,
                TextColor = GetResource<Color>("NightRider")
            };
            Grid.SetRow(noExceptionsLabel, 1);
            Grid.SetColumnSpan(noExceptionsLabel, 2);
            noExceptionsLabel.SetBinding(VisualElement.IsVisibleProperty, "NoExceptions");
            exceptionsGrid.Children.Add(noExceptionsLabel);

            detailsStack.Children.Add(exceptionsGrid);

            ExceptionList = new BindableStackLayout();
            ExceptionList.SetBinding(BindableStackLayout.ItemsSourceProperty, "AssignmentExceptions");
            var exceptionTemplateLoader = new ExceptionRowTemplate { root = this };
            var exceptionTemplate = new DataTemplate(exceptionTemplateLoader.LoadDataTemplate);
            exceptionTemplateLoader.parentValues = new object[] { exceptionTemplate, ExceptionList, detailsStack, contentStack, ScrollView, this };
            ExceptionList.SetValue(BindableStackLayout.ItemTemplateProperty, exceptionTemplate);
            detailsStack.Children.Add(ExceptionList);

            var saveGrid = new Grid
            {
                Margin = new Thickness(0, 30, 0, 0),
                HeightRequest = 44,
                RowDefinitions =
                {
                    new RowDefinition { Height = 44 }
                }
            };

            var saveButton = new Button
            {
                Style = GetResource<Style>("BottomButton"),
                TextColor = Color.White,
                BackgroundColor = GetResource<Color>("FloatingActionBackgroundColor")
            };
            saveButton.SetBinding(Button.TextProperty, "SaveButtonText");
            saveButton.SetBinding(Button.CommandProperty, "SaveAssignmentCommand");
            saveButton.Triggers.Add(new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsSaveBusy"),
                Value = true,
                Setters =
                {
                    new Setter { Property = Button.TextColorProperty, Value = Color.Transparent }
                }
            });
            saveButton.Triggers.Add(new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsSaveBusy"),
                Value = false,
                Setters =
                {
                    new Setter { Property = Button.TextColorProperty, Value = Color.White }
                }
            });
            saveGrid.Children.Add(saveButton);

            IsSaveBusyIndicator = new DotActivityIndicator { Style = GetResource<Style>("DotActivityIndicatorOverButton") };
            IsSaveBusyIndicator.SetValue(DotActivityIndicator.ColorProperty, Color.White);
            IsSaveBusyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsSaveBusy");
            saveGrid.Children.Add(IsSaveBusyIndicator);

            detailsStack.Children.Add(saveGrid);
            contentStack.Children.Add(detailsStack);

            ScrollView.Content = contentStack;
            Content = ScrollView;
        }

        /// <summary>
        /// Searches the page's own Resources first, then the application's. A missing key returns
        /// default(T), for example a null Style, so the control stays unstyled instead of throwing.
        /// The cast throws if the stored value is of another type.
        /// </summary>
        private T GetResource<T>(string key)
        {
            if (Resources.TryGetValue(key, out var value)
                || (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)))
            {
                return (T)value;
            }
            return default(T);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Remeasures from the inside out. The list is laid out first so its new height is known
        /// before the scroll view recomputes the size of its content.
        /// </summary>
        private void OnExceptionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ((IVisualElementController)ExceptionList).InvalidateMeasure(InvalidationTrigger.MeasureChanged);
            ExceptionList.ForceLayout();
            ((IVisualElementController)ScrollView).InvalidateMeasure(InvalidationTrigger.MeasureChanged);
            ScrollView.ForceLayout();
        }

        #endregion

        private sealed partial class ExceptionRowTemplate
        {
            internal AssignedEntityView root;
            /// <summary>
            /// Set after the DataTemplate is created but before any row is built, so rows built
            /// later see it. The entries are searched in order. The DataTemplate entry is not a
            /// VisualElement and is skipped, and the page (last) holds the styles added in
            /// InitializeComponent.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Called by the DataTemplate to create each row. The row's binding context is one
            /// exception item, so every path below, including the command names, resolves against
            /// that item.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var root = new StackLayout();

                var grid = new Grid
                {
                    ColumnSpacing = 0
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var datesLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var dateFromButton = new Button
                {
                    Style = (Style)GetResource("RowButton"),
                    TextColor = (Color)GetResource("EntryTextColor"),
                    FontFamily = (string)GetResource("LatoHeavyFontStyle"),
                    FontSize = 16
                };
                dateFromButton.SetBinding(Button.TextProperty, "DateFromDisplay");
                dateFromButton.SetBinding(DalnoZa.Extensions.AutomationPropertiesExtensions.ValueProperty, "DateFromDisplay");
                dateFromButton.SetBinding(Button.CommandProperty, "ChangeDateFromCommand");
                // "." binds the whole item as the parameter, so the command knows which
                // exception's date to change.
                dateFromButton.SetBinding(Button.CommandParameterProperty, ".");
                datesLayout.Children.Add(dateFromButton);

                var toLabel = new Label
                {
                    Style = (Style)GetResource("RowLabel"),
                    Text = "to"
                };
                datesLayout.Children.Add(toLabel);

                var dateToButton = new Button
                {
                    Style = (Style)GetResource("RowButton"),
                    TextColor = (Color)GetResource("EntryTextColor"),
                    FontFamily = (string)GetResource("LatoHeavyFontStyle"),
                    FontSize = 16
                };
                dateToButton.SetBinding(Button.TextProperty, "DateToDisplay");
                dateToButton.SetBinding(DalnoZa.Extensions.AutomationPropertiesExtensions.ValueProperty, "DateToDisplay");
                dateToButton.SetBinding(Button.CommandProperty, "ChangeDateToCommand");
                dateToButton.SetBinding(Button.CommandParameterProperty, ".");
                datesLayout.Children.Add(dateToButton);

                grid.Children.Add(datesLayout);

                var removeButton = new Button
                {
                    Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(6, 4),
                    CornerRadius = 2,
                    FontFamily = (string)GetResource("LatoRegularFontStyle"),
                    FontSize = 14,
                    BackgroundColor = Color.Transparent,
                    ImageSource = "assignment_exception_clear"
                };
                // The date pair fills the star column on the left, and the remove button sits in
                // the auto-width column on the right.
                Grid.SetColumn(removeButton, 1);
                removeButton.SetValue(DalnoZa.Extensions.ViewExtensions.TintColorProperty, (Color)GetResource("Pelorous"));
                removeButton.SetBinding(Button.CommandProperty, "RemoveExceptionCommand");
                removeButton.SetBinding(Button.CommandParameterProperty, ".");
                grid.Children.Add(removeButton);

                root.Children.Add(grid);

                var separator = new CustomBoxView
                {
                    Style = (Style)GetResource("RowSeparator"),
                    Margin = new Thickness(0, 0, 0, 0)
                };
                root.Children.Add(separator);

                return root;
            }

            /// <summary>
            /// Returns the first hit among the VisualElements in parentValues, then falls back to
            /// the application resources. Unlike the page's GetResource, a missing key throws
            /// KeyNotFoundException instead of returning a default.
            /// </summary>
            private object GetResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }

                // Every key used here must exist somewhere in the chain. TryGetValue also searches the
                // merged dictionaries (the theme's shared one), which the indexer does not.
                if (Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                throw new KeyNotFoundException(key);
            }
        }
    
}
}
