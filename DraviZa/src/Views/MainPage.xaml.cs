/*
 * Builds the main page in code: a header, GPS coordinates, the program title, and a content area
 * overlaid by a menu.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AzureRemoteService;
using Globals;
using Newtonsoft.Json;
using Xamarin.Essentials;
using System.Net.Http;
using DraviZa.Views.Convertors;
using EmbeddedResources;

namespace DraviZa.Views
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// The converter is added to Resources before the header binding looks it up, and
        /// MainMenuFrame's visibility follows MenuBackground.
        /// </summary>
        private void InitializeComponent()
        {
            var appResources = Application.Current.Resources;

            MainContent = this;
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = (Color)appResources["BackgroundColor"];
            Resources.Add("DebugBackgroundColorConvertor", new DebugBackgroundColorConvertor());
            BindingContext = new MainPageViewModel();

            var pageLayout = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Header bar
            var header = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            header.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("DebugServer", converter: (IValueConverter)Resources["DebugBackgroundColorConvertor"]));

            var headerInfo = new FlexLayout
            {
                Direction = FlexDirection.Row,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            FlexLayout.SetGrow(headerInfo, 1f);

            var driverName = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                VerticalTextAlignment = TextAlignment.Center
            };
            driverName.SetBinding(Label.TextProperty, "DriverName");
            headerInfo.Children.Add(driverName);

            var tripCountLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(20, 0, 10, 0),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            tripCountLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowTripCount");
            var tripCountCaption = new Label { VerticalTextAlignment = TextAlignment.Center };
            tripCountCaption.SetDynamicResource(Label.TextProperty, "TripsCount");
            tripCountLayout.Children.Add(tripCountCaption);
            var tripCount = new Label { VerticalTextAlignment = TextAlignment.Center };
            tripCount.SetBinding(Label.TextProperty, new Binding("TripCount", stringFormat: "{0}"));
            tripCountLayout.Children.Add(tripCount);
            headerInfo.Children.Add(tripCountLayout);

            var scannedCountLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(20, 0, 10, 0),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            scannedCountLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowScannedCount");
            var scannedCountCaption = new Label { VerticalTextAlignment = TextAlignment.Center };
            scannedCountCaption.SetDynamicResource(Label.TextProperty, "ScannedCount");
            scannedCountLayout.Children.Add(scannedCountCaption);
            var scannedCount = new Label { VerticalTextAlignment = TextAlignment.Center };
            scannedCount.SetBinding(Label.TextProperty, new Binding("ScannedCount", stringFormat: "{0}"));
            scannedCountLayout.Children.Add(scannedCount);
            headerInfo.Children.Add(scannedCountLayout);

            header.Children.Add(headerInfo);

            var updateButton = new Button
            {
                Text = (string)appResources["UpdateAvailable"],
                Padding = new Thickness(5, 0, 5, 0),
                TextColor = (Color)appResources["UpdateAvailableTextColor"],
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.Center
            };
            updateButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "UpdateAvailableBackgroundColor");
            updateButton.SetBinding(VisualElement.IsVisibleProperty, "UpdateAvailable");
            updateButton.SetBinding(Button.CommandProperty, "RunInstall");
            header.Children.Add(updateButton);

            var statusLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 0, 20, 0)
            };

            var onlineImage = new Image
            {
                Source = (ImageSource)new EmbeddedImageExtension { ResourceId = "EmbeddedResources.Images.online32x32.png" }.ProvideValue(null),
                Aspect = Aspect.Fill,
                HeightRequest = 32,
                WidthRequest = 32,
                Margin = new Thickness(0, 0, 0, 0)
            };
            onlineImage.SetBinding(VisualElement.IsVisibleProperty, "OnLine");
            statusLayout.Children.Add(onlineImage);

            var offlineImage = new Image
            {
                Source = (ImageSource)new EmbeddedImageExtension { ResourceId = "EmbeddedResources.Images.offline32x32.png" }.ProvideValue(null),
                Aspect = Aspect.Fill,
                HeightRequest = 32,
                WidthRequest = 32,
                Margin = new Thickness(0, 0, 0, 0)
            };
            offlineImage.SetBinding(VisualElement.IsVisibleProperty, "OffLine");
            statusLayout.Children.Add(offlineImage);

            MenuButton = new ImageButton
            {
                Source = (ImageSource)new EmbeddedImageExtension { ResourceId = "EmbeddedResources.Images.menu32x32.png" }.ProvideValue(null),
                WidthRequest = 32,
                HeightRequest = 32,
                Aspect = Aspect.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            MenuButton.SetBinding(VisualElement.IsVisibleProperty, "MenuVisible");
            MenuButton.SetBinding(ImageButton.CommandProperty, "ShowMenu");
            statusLayout.Children.Add(MenuButton);

            header.Children.Add(statusLayout);
            pageLayout.Children.Add(header);

            // Position
            var gpsLayout = new FlexLayout
            {
                Direction = FlexDirection.RowReverse,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            gpsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowGps");

            var longitude = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Margin = new Thickness(0, 0, 10, 0)
            };
            longitude.SetBinding(Label.TextProperty, "Longitude");
            longitude.SetDynamicResource(Label.TextColorProperty, "UpdateAvailableBackgroundColor");
            gpsLayout.Children.Add(longitude);

            var latitude = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Margin = new Thickness(0, 0, 10, 0)
            };
            latitude.SetBinding(Label.TextProperty, "Latitude");
            latitude.SetDynamicResource(Label.TextColorProperty, "UpdateAvailableBackgroundColor");
            gpsLayout.Children.Add(latitude);

            pageLayout.Children.Add(gpsLayout);

            var border = new BoxView { Margin = new Thickness(0, 0, 0, 5) };
            border.SetDynamicResource(VisualElement.StyleProperty, "HorizontalBorder");
            pageLayout.Children.Add(border);

            var programTitle = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            programTitle.SetBinding(Label.TextProperty, "CurrentProgramDescription");
            programTitle.SetDynamicResource(Label.TextColorProperty, "ProgramTitleTextColor");
            programTitle.SetBinding(VisualElement.IsVisibleProperty, "ProgramTitleVisible");
            pageLayout.Children.Add(programTitle);

            // Content area and menu
            BaseLayout = new AbsoluteLayout();
            FlexLayout.SetGrow(BaseLayout, 1f);

            LoadView = new ContentView
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };
            AbsoluteLayout.SetLayoutBounds(LoadView, new Rectangle(1, 1, 1, 1));
            AbsoluteLayout.SetLayoutFlags(LoadView, AbsoluteLayoutFlags.All);
            BaseLayout.Children.Add(LoadView);

            MenuBackground = new AbsoluteLayout { Opacity = 0.2 };
            MenuBackground.SetDynamicResource(VisualElement.BackgroundColorProperty, "MenuBaseBackground");
            AbsoluteLayout.SetLayoutBounds(MenuBackground, new Rectangle(1, 1, 1, 1));
            AbsoluteLayout.SetLayoutFlags(MenuBackground, AbsoluteLayoutFlags.All);

            MainMenuFrame = new Frame
            {
                BorderColor = Color.White,
                Padding = new Thickness(0)
            };
            AbsoluteLayout.SetLayoutBounds(MainMenuFrame, new Rectangle(1, 1, 0.6, 1));
            AbsoluteLayout.SetLayoutFlags(MainMenuFrame, AbsoluteLayoutFlags.All);

            MainMenu = new FlexLayout
            {
                Margin = new Thickness(2, 0, 0, 0),
                Opacity = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Direction = FlexDirection.Column,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            MainMenu.SetDynamicResource(VisualElement.BackgroundColorProperty, "MenuBackground");

            var menuGrid = new Grid();
            FlexLayout.SetGrow(menuGrid, 2f);
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var pickerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(2, 1, 4, 1)
            };
            Grid.SetRow(pickerGrid, 0);
            pickerGrid.ColumnDefinitions.Add(new ColumnDefinition());
            pickerGrid.ColumnDefinitions.Add(new ColumnDefinition());
            pickerGrid.ColumnDefinitions.Add(new ColumnDefinition());
            pickerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var visibilityPicker = new Picker
            {
                Title = (string)appResources["Visibility"],
                ItemsSource = (System.Collections.IList)appResources["VisibilityItems"],
                TitleColor = (Color)appResources["MenuTitleColor"],
                TextColor = (Color)appResources["MenuTextColor"]
            };
            Grid.SetColumn(visibilityPicker, 0);
            visibilityPicker.SetBinding(Picker.SelectedIndexProperty, "Visibility");
            pickerGrid.Children.Add(visibilityPicker);

            var primarySortPicker = new Picker
            {
                Title = (string)appResources["PrimarySort"],
                ItemsSource = (System.Collections.IList)appResources["SortItems"],
                TitleColor = (Color)appResources["MenuTitleColor"],
                TextColor = (Color)appResources["MenuTextColor"]
            };
            Grid.SetColumn(primarySortPicker, 1);
            primarySortPicker.SetBinding(Picker.SelectedIndexProperty, "PrimarySort");
            pickerGrid.Children.Add(primarySortPicker);

            var secondarySortPicker = new Picker
            {
                Title = (string)appResources["SecondarySort"],
                ItemsSource = (System.Collections.IList)appResources["SortItems"],
                TitleColor = (Color)appResources["MenuTitleColor"],
                TextColor = (Color)appResources["MenuTextColor"]
            };
            Grid.SetColumn(secondarySortPicker, 2);
            secondarySortPicker.SetBinding(Picker.SelectedIndexProperty, "SecondarySort");
            pickerGrid.Children.Add(secondarySortPicker);

            menuGrid.Children.Add(pickerGrid);

            var menuList = new ListView { VerticalOptions = LayoutOptions.FillAndExpand };
            menuList.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "MenuItemsSource");
            menuList.ItemTemplate = CreateMenuItemTemplate();
            Grid.SetRow(menuList, 1);
            menuList.SetBinding(ListView.SelectedItemProperty, new Binding("SelectItemMenuEntry", BindingMode.TwoWay));
            menuGrid.Children.Add(menuList);

            var menuFooter = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };
            Grid.SetRow(menuFooter, 2);

            var scannerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 60
            };
            scannerLayout.SetBinding(VisualElement.IsVisibleProperty, "AllowThirdPartyScanner");
            var scannerCheckBox = new CheckBox();
            scannerCheckBox.SetBinding(CheckBox.IsCheckedProperty, "UseThirdPartyScanner");
            scannerLayout.Children.Add(scannerCheckBox);
            scannerLayout.Children.Add(new Label
            {
                Text = (string)appResources["UseCameraScanner"],
                FontSize = 18
            });
            menuFooter.Children.Add(scannerLayout);

            var manualBarcodeLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 60
            };
            manualBarcodeLayout.SetBinding(VisualElement.IsVisibleProperty, "AllowManualBarcode");
            var manualBarcodeCheckBox = new CheckBox();
            manualBarcodeCheckBox.SetBinding(CheckBox.IsCheckedProperty, "ManualBarcodeInput");
            manualBarcodeLayout.Children.Add(manualBarcodeCheckBox);
            manualBarcodeLayout.Children.Add(new Label
            {
                Text = (string)appResources["ManualBarcodeInput"],
                FontSize = 18
            });
            menuFooter.Children.Add(manualBarcodeLayout);

            menuFooter.Children.Add(new BoxView
            {
                BackgroundColor = (Color)appResources["BorderColor"],
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand
            });

            var versionLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            versionLayout.Children.Add(new Label
            {
                Text = (string)appResources["VersionNumber"],
                Margin = new Thickness(10, 0, 5, 0),
                FontSize = 15
            });
            var versionNumber = new Label { FontSize = 15 };
            versionNumber.SetBinding(Label.TextProperty, "VersionNumber");
            versionLayout.Children.Add(versionNumber);
            menuFooter.Children.Add(versionLayout);

            var signOutButton = new Button
            {
                Text = (string)appResources["SignOut"],
                BorderWidth = 1,
                HeightRequest = 50,
                BackgroundColor = (Color)appResources["MenuButton"],
                Opacity = 1
            };
            signOutButton.SetBinding(Button.CommandProperty, "SignOut");
            menuFooter.Children.Add(signOutButton);

            menuGrid.Children.Add(menuFooter);
            MainMenu.Children.Add(menuGrid);
            MainMenuFrame.Content = MainMenu;
            // Beside the backdrop, not inside it, so the menu keeps its own opacity.
            MainMenuFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(IsVisible), source: MenuBackground));
            BaseLayout.Children.Add(MenuBackground);
            BaseLayout.Children.Add(MainMenuFrame);
            pageLayout.Children.Add(BaseLayout);

            Content = pageLayout;
        }
    }
}
