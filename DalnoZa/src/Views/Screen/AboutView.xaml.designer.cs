using System;
using DalnoZa.Controls;
using DalnoZa.Resources;
using Xamarin.Forms;

namespace DalnoZa.Views.Screen
{
    public partial class AboutView : BaseView
    {
        private AboutView AboutViewInstance;
        private Grid DialogLayout;

        #region Layout

        private void InitializeComponent()
        {
            var rootLayout = new Grid();
            var dialogLayout = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            AboutViewInstance = this;
            DialogLayout = dialogLayout;

            SetValue(BaseView.ModalStyleProperty, ModalStyle.OverFullScreen);
            NavigationPage.SetHasNavigationBar(this, false);

            VisualStateManager.GetVisualStateGroups(this).Add(new VisualStateGroup
            {
                Name = "IdiomStates",
                States =
                {
                    new VisualState
                    {
                        Name = "Phone",
                        Setters =
                        {
                            new Setter { Property = BaseView.ModalStyleProperty, Value = ModalStyle.FullScreen }
                        }
                    }
                }
            });

            var rowLayoutStyle = new Style(typeof(Grid))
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
                            new RowDefinition { Height = new GridLength(40) }
                        }
                    }
                }
            };
            Resources.Add("RowLayout", rowLayoutStyle);

            var rowSeparatorStyle = new Style(typeof(CustomBoxView))
            {
                Setters =
                {
                    new Setter { Property = BoxView.ColorProperty, Value = FindResource("Gainsboro") },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 2) }
                }
            };
            Resources.Add("RowSeparator", rowSeparatorStyle);

            var rowLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnProperty, Value = 0 },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.FontFamilyProperty, Value = FindResource("LatoRegularFontStyle") },
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.TextColorProperty, Value = FindResource("DimGray") }
                }
            };
            Resources.Add("RowLabel", rowLabelStyle);

            var rowValueStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Grid.ColumnProperty, Value = 1 },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation },
                    new Setter { Property = Label.FontFamilyProperty, Value = FindResource("LatoRegularFontStyle") },
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.TextColorProperty, Value = FindResource("NightRider") }
                }
            };
            Resources.Add("RowValue", rowValueStyle);

            var sizeConverter = (IValueConverter)FindResource("OverFullScreenWidthHeightConverter");

            var dialogColumn = new ColumnDefinition();
            dialogColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("Width", converter: sizeConverter, converterParameter: "480", source: this));
            dialogLayout.ColumnDefinitions.Add(dialogColumn);

            var dialogRow = new RowDefinition();
            dialogRow.SetBinding(RowDefinition.HeightProperty, new Binding("Height", converter: sizeConverter, converterParameter: "480", source: this));
            dialogLayout.RowDefinitions.Add(dialogRow);

            VisualStateManager.GetVisualStateGroups(dialogLayout).Add(new VisualStateGroup
            {
                Name = "IdiomStates",
                States =
                {
                    new VisualState
                    {
                        Name = "Phone",
                        Setters =
                        {
                            new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill },
                            new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Fill },
                            new Setter
                            {
                                Property = Grid.ColumnDefinitionsProperty,
                                Value = new ColumnDefinitionCollection { new ColumnDefinition { Width = GridLength.Star } }
                            },
                            new Setter
                            {
                                Property = Grid.RowDefinitionsProperty,
                                Value = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Star } }
                            }
                        }
                    }
                }
            });

            dialogLayout.Children.Add(new CustomBoxView
            {
                CornerRadius = new CornerRadius(16),
                BackgroundColor = Color.White
            });

            var contentLayout = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(60) },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(90) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = new GridLength(90) }
                }
            };

            var closeButton = new Button
            {
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 36,
                WidthRequest = 36,
                BackgroundColor = Color.White
            };
            Grid.SetColumn(closeButton, 0);
            closeButton.SetValue(Button.ImageProperty, (FileImageSource)"toolbar_close");
            AutomationProperties.SetName(closeButton, Strings.Toolbar_CloseButton_AccessibilityName);
            closeButton.SetValue(DalnoZa.Extensions.ViewExtensions.TintColorProperty, (Color)FindResource("NightRider"));
            closeButton.SetBinding(Button.CommandProperty, "CloseCommand");
            contentLayout.Children.Add(closeButton);

            var logoImage = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 162,
                HeightRequest = 31,
                Source = "oblatra_toolbar"
            };
            Grid.SetColumn(logoImage, 1);
            contentLayout.Children.Add(logoImage);

            var scrollView = new CustomScrollView { Margin = new Thickness(20, 0, 20, 16) };
            Grid.SetRow(scrollView, 1);
            Grid.SetColumnSpan(scrollView, 3);

            var rowsLayout = new StackLayout { Spacing = 0 };

            // App
            var appRow = new Grid { Style = rowLayoutStyle };
            appRow.Children.Add(new Label { Style = rowLabelStyle, Text = Strings.About_AppLabel });
            appRow.Children.Add(new Label { Style = rowValueStyle, Text = Strings.EntityType_CbScreen });
            rowsLayout.Children.Add(appRow);
            rowsLayout.Children.Add(new CustomBoxView { Style = rowSeparatorStyle });

            // Version
            var versionRow = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 2,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40) },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            versionRow.Children.Add(new Label { Style = rowLabelStyle, Text = Strings.About_VersionLabel });

            var versionLabel = new Label { Style = rowValueStyle };
            versionLabel.SetBinding(Label.TextProperty, "Version");
            versionLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsUpdateAvailable"),
                Value = true,
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = FindResource("Red") },
                    new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.Underline }
                }
            });
            versionLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsUpdateAvailable"),
                Value = false,
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = FindResource("NightRider") },
                    new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.None }
                }
            });
            var updateInfoTap = new TapGestureRecognizer();
            updateInfoTap.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleUpdateInfoCommand");
            versionLabel.GestureRecognizers.Add(updateInfoTap);
            versionRow.Children.Add(versionLabel);

            var updateInfoLabel = new Label
            {
                TextColor = (Color)FindResource("NightRider"),
                FontFamily = (string)FindResource("LatoLightFontStyle"),
                FontSize = 15
            };
            Grid.SetRow(updateInfoLabel, 1);
            Grid.SetColumnSpan(updateInfoLabel, 2);
            updateInfoLabel.SetBinding(Label.TextProperty, "UpdateInfo");
            updateInfoLabel.LineBreakMode = LineBreakMode.CharacterWrap;
            updateInfoLabel.SetValue(DalnoZa.Extensions.LabelExtensions.AllowCopyProperty, true);
            updateInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowUpdateInfo");
            versionRow.Children.Add(updateInfoLabel);

            rowsLayout.Children.Add(versionRow);
            rowsLayout.Children.Add(new CustomBoxView { Style = rowSeparatorStyle });

            // Device name
            var deviceNameRow = new Grid { Style = rowLayoutStyle };
            deviceNameRow.Children.Add(new Label { Style = rowLabelStyle, Text = Strings.About_DeviceNameLabel });
            var deviceNameLabel = new Label { Style = rowValueStyle };
            deviceNameLabel.SetBinding(Label.TextProperty, "DeviceName");
            deviceNameRow.Children.Add(deviceNameLabel);
            rowsLayout.Children.Add(deviceNameRow);
            rowsLayout.Children.Add(new CustomBoxView { Style = rowSeparatorStyle });

            // Device id
            var deviceIdRow = new Grid { Style = rowLayoutStyle };
            deviceIdRow.Children.Add(new Label { Style = rowLabelStyle, Text = Strings.About_DeviceIdLabel });
            var deviceIdLabel = new Label { Style = rowValueStyle };
            deviceIdLabel.SetBinding(Label.TextProperty, "DeviceId");
            deviceIdRow.Children.Add(deviceIdLabel);
            rowsLayout.Children.Add(deviceIdRow);
            rowsLayout.Children.Add(new CustomBoxView { Style = rowSeparatorStyle });

            // Environment
            var environmentRow = new Grid { Style = rowLayoutStyle };
            environmentRow.SetBinding(VisualElement.IsVisibleProperty, "ShowEnvironment");
            environmentRow.Children.Add(new Label { Style = rowLabelStyle, Text = Strings.About_EnvironmentLabel });
            var environmentLabel = new Label { Style = rowValueStyle };
            environmentLabel.SetBinding(Label.TextProperty, "Environment");
            environmentRow.Children.Add(environmentLabel);
            rowsLayout.Children.Add(environmentRow);

            var environmentSeparator = new CustomBoxView { Style = rowSeparatorStyle };
            environmentSeparator.SetBinding(VisualElement.IsVisibleProperty, "ShowEnvironment");
            rowsLayout.Children.Add(environmentSeparator);

            // Diagnostic info
            var diagnosticRow = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 2,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40) },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            diagnosticRow.Children.Add(new Label { Style = rowLabelStyle, Text = Strings.About_DiagnosticInfoLabel });

            var diagnosticToggleLabel = new Label
            {
                Style = rowValueStyle,
                Text = Strings.About_DiagnosticInfo_Show,
                TextDecorations = TextDecorations.Underline
            };
            diagnosticToggleLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("ShowDiagnosticInfo"),
                Value = true,
                Setters =
                {
                    new Setter { Property = Label.TextProperty, Value = Strings.About_DiagnosticInfo_Hide }
                }
            });
            diagnosticToggleLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("ShowDiagnosticInfo"),
                Value = false,
                Setters =
                {
                    new Setter { Property = Label.TextProperty, Value = Strings.About_DiagnosticInfo_Show }
                }
            });
            var diagnosticInfoTap = new TapGestureRecognizer();
            diagnosticInfoTap.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleDiagnosticInfoCommand");
            diagnosticToggleLabel.GestureRecognizers.Add(diagnosticInfoTap);
            diagnosticRow.Children.Add(diagnosticToggleLabel);

            var diagnosticInfoLabel = new Label
            {
                TextColor = (Color)FindResource("NightRider"),
                FontFamily = (string)FindResource("LatoLightFontStyle"),
                FontSize = 15
            };
            Grid.SetRow(diagnosticInfoLabel, 1);
            Grid.SetColumnSpan(diagnosticInfoLabel, 2);
            diagnosticInfoLabel.SetBinding(Label.TextProperty, "DiagnosticInfo");
            diagnosticInfoLabel.LineBreakMode = LineBreakMode.CharacterWrap;
            diagnosticInfoLabel.SetValue(DalnoZa.Extensions.LabelExtensions.AllowCopyProperty, true);
            diagnosticInfoLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowDiagnosticInfo");
            diagnosticRow.Children.Add(diagnosticInfoLabel);

            rowsLayout.Children.Add(diagnosticRow);
            rowsLayout.Children.Add(new CustomBoxView { Style = rowSeparatorStyle });

            scrollView.Content = rowsLayout;
            contentLayout.Children.Add(scrollView);
            dialogLayout.Children.Add(contentLayout);
            rootLayout.Children.Add(dialogLayout);

            SetValue(ContentPage.ContentProperty, rootLayout);
        }

        /// <summary>
        /// Looks up a key in this page's resources first, then the application's, so a page entry
        /// overrides an app-wide one.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;

            // Application.Current can be null when no application is running.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            // Returns null when neither dictionary holds the key.
            return null;
        }

        #endregion
    }
}
