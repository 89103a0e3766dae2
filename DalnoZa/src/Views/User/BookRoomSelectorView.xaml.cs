/*
 * Builds, in code, a page for choosing a room to book: a header with a site button and a
 * list/floor switch, a month button over a horizontal date strip, and two content panels sharing
 * one grid row, a room list and a floorplan, shown according to view-model flags. Controls are
 * bound by path to the binding context. Safe-area changes re-pad the filters and list, and
 * view-model events refresh the floorplan pins. OnAppearing initialises the view model before
 * subscribing to PropertyChanged, and OnDisappearing unsubscribes and calls Cleanup, so the two
 * must stay paired.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Interactions;
using DalnoZa.Resources;
using DalnoZa.Views.Shared.Chips;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookRoomSelectorView : BaseView
	{
		/// <summary>
		/// Holds the AvailabilityChanged subscription for the current binding context; it stays
		/// null when the context is not a BookRoomSelectorViewModel.
		/// </summary>
		IDisposable _availabilityChangedSubscription = null;

		/// <summary>
		/// Calls the private builder below, which also assigns the control fields, so they are set
		/// before any handler can run.
		/// </summary>
		public BookRoomSelectorView()
		{
			InitializeComponent();
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
			{
				OnSafeAreaInsetsChanged();
			}
		}

		void OnSafeAreaInsetsChanged()
		{
			Thickness safeAreaInsets = this.GetSafeAreaInsets();
			// Horizontal insets become padding and margin, while vertical insets go to the list as
			// content insets; e.g. insets (44, 20, 44, 34) give padding (44, 0, 44, 0) and list
			// insets (0, 20, 0, 34).
			Thickness padding = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);

			FilterLayout.Padding = padding;
			ListView.Margin = padding;
			ListView.SetInsets(new Thickness(0, safeAreaInsets.Top, 0, safeAreaInsets.Bottom));
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Clear the subscription, if it exists
			if (_availabilityChangedSubscription != null)
			{
				// The old subscription is disposed before a new one is made, so at most one is
				// held at a time.
				_availabilityChangedSubscription.Dispose();
				_availabilityChangedSubscription = null;
			}

			if (BindingContext is BookRoomSelectorViewModel vm)
			{
				_availabilityChangedSubscription = new WeakEventSubscription<BookRoomSelectorViewModel, EventArgs>(vm, nameof(BookRoomSelectorViewModel.AvailabilityChanged), OnAvailabilityChanged);
			}
		}

		void OnAvailabilityChanged(object sender, EventArgs e)
		{
			// Asks the floorplan to redraw its items so pin availability matches the view model.
			FloorplanView?.InvalidateItems();
		}

		void OnBeginLoadingFloorplanImage(object sender, EventArgs e)
		{
			FloorplanView.IsVisible = false;
			LoadingFloorplanLabel.IsVisible = true;
		}

		void OnEndLoadingFloorplanImage(object sender, FloorplanLoadCompleteEventArgs e)
		{
			LoadingFloorplanLabel.IsVisible = false;
			// After loading, the floorplan is shown only if the image actually loaded.
			FloorplanView.IsVisible = e.ImageLoaded;
		}

		/// <summary>
		/// Assigned once in InitializeComponent and read by the handlers in this class.
		/// </summary>
		private BindableFlexLayout AreaFilterLayout;
		private BindableFlexLayout FilterLayout;
		private ListView ListView;
		private BindableFlexLayout FloorplanAreaLayout;
		private BindableFlexLayout FloorplanLayout;
		private Label LoadingFloorplanLabel;
		private Label FloorplanUnavailableLabel;
		private FloorplanView FloorplanView;

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			if (BindingContext is BookRoomSelectorViewModel viewModel)
			{
				// Initialisation is awaited before subscribing, so property changes raised while
				// initialising do not reach OnViewModelPropertyChanged.
				await viewModel.InitialiseAsync(false);

				viewModel.PropertyChanged += OnViewModelPropertyChanged;
			}
		}

		protected override void OnDisappearing()
		{
			if (BindingContext is BookRoomSelectorViewModel viewModel)
			{
				// Unsubscribes before Cleanup so changes raised during Cleanup are ignored and the
				// handler is not added twice on the next appearance.
				viewModel.PropertyChanged -= OnViewModelPropertyChanged;
				viewModel.Cleanup();
			}
			base.OnDisappearing();
		}

		/// <summary>
		/// Grid rows are: auto header, a 24-unit month button, a 52-unit date strip and a
		/// star-sized content row; the date background spans rows 1 and 2, and both content panels
		/// sit in row 3.
		/// </summary>
		private void InitializeComponent()
		{
			Title = Strings.BookRoomSelector_Title;
			BackgroundColor = Color.White;

			var filterToolbarItem = new ToolbarItem { Icon = "toolbar_filter" };
			filterToolbarItem.SetBinding(MenuItem.CommandProperty, "FilterCommand");
			AutomationProperties.SetIsInAccessibleTree(filterToolbarItem, true);
			AutomationProperties.SetName(filterToolbarItem, Strings.BookRoomSelectorFilter_Title);
			ToolbarItems.Add(filterToolbarItem);

			var mainGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24) });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(52) });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

			// Header with site selector and list/floor switch
			var headerLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(10, 0, 10, 0),
				BackgroundColor = GetResource<Color>("ViewHeaderBackgroundColor")
			};
			Grid.SetRow(headerLayout, 0);

			var siteButton = new Button
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
				BackgroundColor = Color.Transparent,
				Image = "icon_location_selector",
				ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 5),
				Padding = new Thickness(0, 7, 0, 7),
				TextColor = GetResource<Color>("ViewHeaderTextColor"),
				FontFamily = GetResource<string>("LatoHeavyFontStyle"),
				FontSize = 15
			};
			siteButton.SetValue(DalnoZa.Extensions.ViewExtensions.TintColorProperty, GetResource<Color>("ViewHeaderAccentColor"));
			siteButton.SetBinding(Button.TextProperty, "CurrentSiteDisplay");
			siteButton.SetBinding(Button.CommandProperty, "SelectSiteCommand");
			AutomationProperties.SetIsInAccessibleTree(siteButton, true);
			AutomationProperties.SetName(siteButton, Strings.BookRoomSelector_ShowingAvailabilityAt);
			siteButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "CurrentSiteDisplay");
			headerLayout.Children.Add(siteButton);

			var viewSwitch = new TextSwitch
			{
				HorizontalOptions = LayoutOptions.End,
				FontFamily = GetResource<string>("LatoRegularFontStyle"),
				TextColor = GetResource<Color>("Cyprus"),
				HeightRequest = 22
			};
			viewSwitch.SetBinding(TextSwitch.IsToggledProperty, "IsRoomView");
			viewSwitch.SetBinding(VisualElement.IsVisibleProperty, "ShowFloorplanSwitch");
			viewSwitch.SetValue(TextSwitch.FontSizeProperty, 13d);
			viewSwitch.SetValue(TextSwitch.SquareHeightProperty, 18);
			viewSwitch.SetValue(TextSwitch.SquareWidthProperty, 17);
			viewSwitch.SetValue(TextSwitch.FrameCornerRadiusProperty, 3);
			viewSwitch.SetValue(TextSwitch.SquareCornerRadiusProperty, 2);
			viewSwitch.SetValue(TextSwitch.GradientCentrePointProperty, new Point(10, 10));
			viewSwitch.SetValue(TextSwitch.GradientRadiusPointProperty, new Point(48, 48));
			viewSwitch.SetValue(TextSwitch.LeftTextProperty, Strings.BookDeskSelector_SwitchListView);
			viewSwitch.SetValue(TextSwitch.LeftSquareBorderColorProperty, Color.FromHex("#1796C6"));
			viewSwitch.SetValue(TextSwitch.LeftSquareGradientColor1Property, Color.FromHex("#33CCFF"));
			viewSwitch.SetValue(TextSwitch.LeftSquareGradientColor2Property, Color.FromHex("#1796C6"));
			viewSwitch.SetValue(TextSwitch.RightTextProperty, Strings.BookDeskSelector_SwitchFloorView);
			viewSwitch.SetValue(TextSwitch.RightSquareBorderColorProperty, Color.FromHex("#1796C6"));
			viewSwitch.SetValue(TextSwitch.RightSquareGradientColor1Property, Color.FromHex("#33CCFF"));
			viewSwitch.SetValue(TextSwitch.RightSquareGradientColor2Property, Color.FromHex("#1796C6"));
			headerLayout.Children.Add(viewSwitch);
			mainGrid.Children.Add(headerLayout);

			// Date picker background
			var datePickerBackground = new CustomBoxView
			{
				Color = GetResource<Color>("HorizontalDatePickerBackgroundColor")
			};
			Grid.SetRow(datePickerBackground, 1);
			Grid.SetRowSpan(datePickerBackground, 2);
			mainGrid.Children.Add(datePickerBackground);

			var monthButton = new Button
			{
				HorizontalOptions = LayoutOptions.Center,
				BackgroundColor = Color.Transparent,
				TextColor = GetResource<Color>("HorizontalDatePickerTextColor"),
				FontFamily = GetResource<string>("LatoHeavyFontStyle"),
				FontSize = 15,
				Image = "icon_calendar_selector",
				ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 6),
				Padding = new Thickness(0, 0, 24, 0)
			};
			Grid.SetRow(monthButton, 1);
			monthButton.SetBinding(Button.TextProperty, "MonthDisplay");
			monthButton.SetBinding(Button.CommandProperty, "DatePickerCommand");
			monthButton.SetValue(DalnoZa.Extensions.ViewExtensions.TintColorProperty, GetResource<Color>("HorizontalDatePickerTextColor"));
			mainGrid.Children.Add(monthButton);

			var datePicker = new HorizontalDatePicker { BackgroundColor = Color.Transparent };
			Grid.SetRow(datePicker, 2);
			datePicker.SetValue(HorizontalDatePicker.ItemWidthProperty, 52);
			datePicker.SetValue(HorizontalDatePicker.ItemHeightProperty, 52);
			datePicker.SetBinding(HorizontalDatePicker.DisabledDaysProperty, "DisabledDays");
			datePicker.SetBinding(HorizontalDatePicker.MinimumDateProperty, "MinimumDate");
			datePicker.SetBinding(HorizontalDatePicker.MaximumDateProperty, "MaximumDate");
			datePicker.SetBinding(HorizontalDatePicker.SelectedDateProperty, "SelectedDate");
			datePicker.SetBinding(HorizontalDatePicker.ScrollingDateProperty, "ScrollingDate");
			mainGrid.Children.Add(datePicker);

			// Room list view
			var roomListLayout = new StackLayout { Orientation = StackOrientation.Vertical };
			Grid.SetRow(roomListLayout, 3);
			roomListLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRoomView");

			AreaFilterLayout = CreateFilterChipLayout(0, "HasAreaFilter", "AreaFilterChip", "AreaFilterCommand");
			FilterLayout = CreateFilterChipLayout(1, "HasOtherFilter", "FilterChips", "FilterCommand");
			roomListLayout.Children.Add(CreateFilterGrid(AreaFilterLayout, FilterLayout));
			roomListLayout.Children.Add(CreateNoRoomsMessageLayout());

			ListView = new ListView(ListViewCachingStrategy.RecycleElementAndDataTemplate)
			{
				SeparatorVisibility = SeparatorVisibility.None,
				HasUnevenRows = true,
				RowHeight = 111,
				SelectionMode = ListViewSelectionMode.None,
				BackgroundColor = Color.White,
				IsPullToRefreshEnabled = true,
				ItemTemplate = CreateRoomItemTemplate()
			};
			ListView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "RoomsFiltered");
			ListView.SetBinding(ListView.IsRefreshingProperty, "IsPullToRefreshActive");
			ListView.SetBinding(ListView.RefreshCommandProperty, "PullToRefreshCommand");

			var itemTappedBehavior = new EventToCommandBehavior();
			itemTappedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "ItemTapped");
			itemTappedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "RoomTappedCommand");
			itemTappedBehavior.Converter = GetResource<IValueConverter>("ItemTappedConverter");
			ListView.Behaviors.Add(itemTappedBehavior);
			roomListLayout.Children.Add(ListView);
			mainGrid.Children.Add(roomListLayout);

			// Floorplan view
			var floorplanLayout = new StackLayout { Orientation = StackOrientation.Vertical };
			Grid.SetRow(floorplanLayout, 3);
			floorplanLayout.SetBinding(VisualElement.IsVisibleProperty, "IsFloorView");

			FloorplanAreaLayout = CreateFilterChipLayout(0, "HasFloorplanFilter", "FloorplanFilterChips", "AreaFilterCommand");
			FloorplanLayout = CreateFilterChipLayout(1, "HasOtherFilter", "FilterChips", "FilterCommand");
			floorplanLayout.Children.Add(CreateFilterGrid(FloorplanAreaLayout, FloorplanLayout));
			floorplanLayout.Children.Add(CreateNoRoomsMessageLayout());

			LoadingFloorplanLabel = new Label
			{
				BackgroundColor = Color.White,
				FontFamily = GetResource<string>("LatoHeavyFontStyle"),
				FontSize = 24,
				HorizontalTextAlignment = TextAlignment.Center,
				InputTransparent = true,
				IsVisible = false,
				Text = Strings.Loading,
				TextColor = GetResource<Color>("NightRider"),
				VerticalTextAlignment = TextAlignment.Center
			};
			floorplanLayout.Children.Add(LoadingFloorplanLabel);

			FloorplanUnavailableLabel = new Label
			{
				BackgroundColor = Color.White,
				FontFamily = GetResource<string>("LatoHeavyFontStyle"),
				FontSize = 24,
				HorizontalTextAlignment = TextAlignment.Center,
				InputTransparent = true,
				Text = Strings.FloorMain_FloorplanNotAvailable,
				TextColor = GetResource<Color>("NightRider"),
				VerticalTextAlignment = TextAlignment.Center
			};
			FloorplanUnavailableLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowFloorplanNotAvailable");
			floorplanLayout.Children.Add(FloorplanUnavailableLabel);

			var floorplanContainer = new AbsoluteLayout { VerticalOptions = LayoutOptions.FillAndExpand };

			FloorplanView = new FloorplanView
			{
				BackgroundColor = Color.Azure,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			FloorplanView.SetValue(FloorplanView.InitialZoomProperty, FloorplanView.InitialZoomSetting.ZoomToImage);
			AbsoluteLayout.SetLayoutBounds(FloorplanView, new Rectangle(1, 1, 1, 1));
			AbsoluteLayout.SetLayoutFlags(FloorplanView, AbsoluteLayoutFlags.All);
			FloorplanView.SetBinding(FloorplanView.ImageLoadedProperty, "FloorplanImageLoaded");
			FloorplanView.BeginLoadingFloorplanImage += OnBeginLoadingFloorplanImage;
			FloorplanView.EndLoadingFloorplanImage += OnEndLoadingFloorplanImage;
			FloorplanView.SetBinding(FloorplanView.FloorplanImageUriProperty, "FloorplanUri");
			FloorplanView.SetBinding(FloorplanView.ItemTappedProperty, "PinTappedCommand");
			FloorplanView.SetValue(FloorplanView.TapDistanceProperty, 4d);
			FloorplanView.SetBinding(FloorplanView.ItemsProperty, "FloorplanPins");
			FloorplanView.SetBinding(VisualElement.IsVisibleProperty, "ShowFloorplan");
			FloorplanView.SetBinding(FloorplanView.ShowDesksProperty, "ShowDesks");
			FloorplanView.SetBinding(FloorplanView.ShowRoomsProperty, "ShowRooms");
			FloorplanView.SetValue(FloorplanView.ShowSearchIconProperty, false);
			FloorplanView.SetValue(FloorplanView.PulseDurationProperty, TimeSpan.FromSeconds(5));
			FloorplanView.SetValue(FloorplanView.IsHaloProperty, true);
			FloorplanView.SetBinding(FloorplanView.UseAssignedPinColourSchemeProperty, "UseAssignedPinColourScheme");
			floorplanContainer.Children.Add(FloorplanView);

			var searchButton = new Button
			{
				Margin = new Thickness(0, 0, 10, 10),
				HorizontalOptions = LayoutOptions.End,
				Image = "toolbar_search",
				Style = GetResource<Style>("FloatingActionButtonEx"),
				VerticalOptions = LayoutOptions.End
			};
			AbsoluteLayout.SetLayoutBounds(searchButton, new Rectangle(1, 1, 1, 1));
			AbsoluteLayout.SetLayoutFlags(searchButton, AbsoluteLayoutFlags.All);
			AutomationProperties.SetName(searchButton, Strings.FloorplanSearch_SearchTitle);
			searchButton.SetBinding(Button.CommandProperty, "FloorplanSearchCommand");
			floorplanContainer.Children.Add(searchButton);

			floorplanLayout.Children.Add(floorplanContainer);
			mainGrid.Children.Add(floorplanLayout);

			Content = mainGrid;
		}

		/// <summary>
		/// Each chip layout carries its own row number, set by CreateFilterChipLayout, so the grid
		/// needs no placement here.
		/// </summary>
		private Grid CreateFilterGrid(BindableFlexLayout areaLayout, BindableFlexLayout otherLayout)
		{
			var grid = new Grid { RowSpacing = 0 };
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			grid.Children.Add(areaLayout);
			grid.Children.Add(otherLayout);
			return grid;
		}

		private BindableFlexLayout CreateFilterChipLayout(int row, string isVisiblePath, string itemsSourcePath, string tapCommandPath)
		{
			var layout = new BindableFlexLayout
			{
				AlignItems = FlexAlignItems.Start,
				AlignContent = FlexAlignContent.Start,
				Wrap = FlexWrap.Wrap,
				JustifyContent = FlexJustify.Start,
				BackgroundColor = GetResource<Color>("WhiteSmoke")
			};
			Grid.SetRow(layout, row);
			layout.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
			layout.SetBinding(BindableFlexLayout.ItemsSourceProperty, itemsSourcePath);
			layout.SetValue(BindableFlexLayout.SizeHeightToContentProperty, true);
			layout.SetValue(BindableFlexLayout.ItemTemplateProperty, new FilterChipDataTemplateSelector());

			// The tap recognizer sits on the whole chip layout, so a tap anywhere in it runs the
			// command.
			var tapGesture = new TapGestureRecognizer();
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, tapCommandPath);
			layout.GestureRecognizers.Add(tapGesture);
			return layout;
		}

		/// <summary>
		/// A new layout is made on each call because the same message appears in both panels and
		/// one view can have only one parent.
		/// </summary>
		private StackLayout CreateNoRoomsMessageLayout()
		{
			var layout = new StackLayout { Margin = new Thickness(40, 0, 40, 0) };
			AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(1, 1, 1, 1));
			AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.All);

			var messageLabel = new Label
			{
				BackgroundColor = Color.AntiqueWhite,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.End,
				TextColor = GetResource<Color>("NightRider"),
				FontFamily = GetResource<string>("LatoRegularFontStyle"),
				LineBreakMode = LineBreakMode.WordWrap,
				FontSize = 16
			};
			messageLabel.SetBinding(Label.TextProperty, "NoRoomsMessage");
			messageLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowNoRoomsMessageFloorPlan");
			layout.Children.Add(messageLabel);
			return layout;
		}

		/// <summary>
		/// Looks in the page's resources first, then the application's; a key found in neither
		/// throws at the final indexer, and a value of another type throws on the cast.
		/// </summary>
		private T GetResource<T>(string key)
		{
			if (Resources.TryGetValue(key, out var value))
			{
				return (T)value;
			}
			// TryGetValue also searches the merged dictionaries, where the theme keeps its keys.
			return Application.Current.Resources.TryGetValue(key, out value) ? (T)value : (T)Application.Current.Resources[key];
		}

		private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (sender is not BookRoomSelectorViewModel viewModel)
			{
				return;
			}

			// Changed filtering only recolours the current pins, while the other cases replace the
			// pin set; the returned tasks are not awaited.
			if (e.PropertyName == nameof(viewModel.ItemsFiltered))
			{
				_ = FloorplanView.UpdateFloorplanPinsColoursAsync();
			}

			else if (e.PropertyName == nameof(viewModel.FilteredFloorplanPins))
			{
				_ = FloorplanView.ChangePinsAsync(viewModel.FilteredFloorplanPins);
			}

			else if (e.PropertyName == nameof(viewModel.ItemsSource) || e.PropertyName == nameof(viewModel.FloorplanPins))
			{
				_ = FloorplanView.ChangePinsAsync(viewModel.FloorplanPins);
			}
		}

		/// <summary>
		/// Creates the bindings of the floorplan to the view model, keyed by view model property.
		/// </summary>
		/// <returns>The bindings.</returns>
		private static IReadOnlyDictionary<string, Binding> CreateFloorplanBindings()
		{
			// Each binding path equals its key; only PinTappedCommand sets its mode explicitly, to
			// OneWay.
			return new Dictionary<string, Binding>
			{
				[nameof(BookRoomSelectorViewModel.FloorplanImageLoaded)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanImageLoaded)),
				[nameof(BookRoomSelectorViewModel.FloorplanUri)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanUri)),
				[nameof(BookRoomSelectorViewModel.PinTappedCommand)] = new Binding(nameof(BookRoomSelectorViewModel.PinTappedCommand), BindingMode.OneWay),
				[nameof(BookRoomSelectorViewModel.FloorplanPins)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanPins)),
				[nameof(BookRoomSelectorViewModel.ShowFloorplan)] = new Binding(nameof(BookRoomSelectorViewModel.ShowFloorplan)),
				[nameof(BookRoomSelectorViewModel.ShowDesks)] = new Binding(nameof(BookRoomSelectorViewModel.ShowDesks)),
				[nameof(BookRoomSelectorViewModel.ShowRooms)] = new Binding(nameof(BookRoomSelectorViewModel.ShowRooms)),
				[nameof(BookRoomSelectorViewModel.UseAssignedPinColourScheme)] = new Binding(nameof(BookRoomSelectorViewModel.UseAssignedPinColourScheme)),
				[nameof(BookRoomSelectorViewModel.FloorplanSearchCommand)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanSearchCommand)),
			};
		}

		/// <summary>
		/// Creates the template of a room in the list.
		/// </summary>
		/// <returns>The item template.</returns>
		private static DataTemplate CreateRoomItemTemplate()
		{
			// The factory runs per cell, so each cell gets its own item view.
			return new DataTemplate(() => new ViewCell
			{
				View = new BookRoomSelectorItemView(),
			});
		}
	}
}
