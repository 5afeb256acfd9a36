/*
 * Builds the detail page's view tree in code: a main grid with a 60-unit header row, an
 * auto-height banner row and a star content row, with the device list in the content row and the
 * map panel laid over all three. Most controls start hidden, so whatever switches between list and
 * map must set IsVisible. Label text arrives only through bindings to the BindingContext.
 */
using System;
using Xamarin.Forms;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms.Maps;
using OneSignalSDK.Xamarin;
using Xamarin.Forms.Internals;

namespace DraroZo
{
    public partial class HomePageDetail : ContentPage
    {
        private Grid MainGrid;
        private Grid DeviceGrid;
        private CMPicker cmbGroups;
        private NativeListView lvwDevices;
        private Grid MapGrid;
        private Image imgBack;
        private CMPicker cmbDevices;
        private Image imgDevice;
        private Image imgHistory;
        private Image imgCommands;
        private ScrollView AuxScroll;
        private StackLayout ExtrasGrid;
        private CMMap MainMap;
        private StackLayout MapStack;
        private StackLayout FlyoutStack;
        private Image imgArm;
        private Image imgFollow;
        private Image imgMapType;
        private Image imgTraffic;
        private Image imgRoute;
        private Image imgStreet;
        private Image imgFence;
        private Image imgCamera;
        private Image imgFlyout;
        private StackLayout MapDevStatusIcons;
        private Image imgSpeed;
        private Image imgHeading;
        /// <summary>
        /// A Grid, not a Label, pairing the battery text with its icon; lblAccuracy below is built
        /// the same way.
        /// </summary>
        private Grid lblBattery;
        private Image imgBattery;
        private Grid lblAccuracy;
        private Image imgAccuracy;
        private ActivityIndicator actLoading;
        private Image imgMenu;
        /// <summary>
        /// A CMBackDrop in the header, separate from the cmbDevices picker on the map panel.
        /// </summary>
        private CMBackDrop cmbDevice;
        private Grid ListGrid;
        private CMTextBox txtSearch;
        private Image imgClearFilter;
        private Image imgFilter;
        private Label lblBanner;

        /// <summary>
        /// Builds the page in code; MapGrid spans all three rows, and the header is added after it
        /// so it draws on top.
        /// </summary>
        private void InitializeComponent()
        {
            Title = "Detail";
            Appearing += ContentPage_Appearing;

            MainGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                RowSpacing = 0,
                BackgroundColor = (Color)Application.Current.Resources["WhiteBackgroundColour"]
            };
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Device list
            DeviceGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsVisible = true,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                RowSpacing = 0
            };
            Grid.SetColumn(DeviceGrid, 0);
            Grid.SetRow(DeviceGrid, 2);
            DeviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75) });
            DeviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            DeviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
            DeviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
            DeviceGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var groupLabel = new Label
            {
                Text = "Group",
                Margin = new Thickness(10, 0, 0, 0),
                FontSize = 15,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false
            };
            Grid.SetColumn(groupLabel, 0);
            Grid.SetRow(groupLabel, 0);
            DeviceGrid.Children.Add(groupLabel);

            cmbGroups = new CMPicker
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = false
            };
            Grid.SetColumn(cmbGroups, 1);
            Grid.SetRow(cmbGroups, 0);
            DeviceGrid.Children.Add(cmbGroups);

            lvwDevices = new NativeListView
            {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                SeparatorColor = (Color)Application.Current.Resources["DarkTextColour"]
            };
            Grid.SetRow(lvwDevices, 0);
            Grid.SetColumnSpan(lvwDevices, 4);
            lvwDevices.ItemTemplate = CreateListDataTemplate();
            DeviceGrid.Children.Add(lvwDevices);

            MainGrid.Children.Add(DeviceGrid);

            // Map view
            MapGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                RowSpacing = 0
            };
            Grid.SetColumn(MapGrid, 0);
            Grid.SetRow(MapGrid, 0);
            Grid.SetRowSpan(MapGrid, 3);
            MapGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
            MapGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            MapGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
            MapGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
            MapGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
            MapGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            MapGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0) });
            MapGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            MapGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(38) });
            MapGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });

            imgBack = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                Source = "back.png",
                IsVisible = false
            };
            Grid.SetColumn(imgBack, 0);
            Grid.SetRow(imgBack, 0);
            MapGrid.Children.Add(imgBack);

            cmbDevices = new CMPicker
            {
                HeightRequest = 50,
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                BackgroundColor = Color.Transparent,
                IsVisible = false
            };
            Grid.SetColumn(cmbDevices, 1);
            Grid.SetRow(cmbDevices, 0);
            MapGrid.Children.Add(cmbDevices);

            imgDevice = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                IsVisible = false
            };
            Grid.SetColumn(imgDevice, 2);
            Grid.SetRow(imgDevice, 0);
            MapGrid.Children.Add(imgDevice);

            imgHistory = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                IsVisible = false
            };
            Grid.SetColumn(imgHistory, 3);
            Grid.SetRow(imgHistory, 0);
            MapGrid.Children.Add(imgHistory);

            imgCommands = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                IsVisible = false
            };
            Grid.SetColumn(imgCommands, 4);
            Grid.SetRow(imgCommands, 0);
            MapGrid.Children.Add(imgCommands);

            AuxScroll = new ScrollView
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Orientation = ScrollOrientation.Vertical
            };
            Grid.SetRow(AuxScroll, 1);
            Grid.SetColumnSpan(AuxScroll, 5);
            AuxScroll.SizeChanged += ExtrasGrid_SizeChanged;
            ExtrasGrid = new StackLayout
            {
                Margin = new Thickness(0),
                BackgroundColor = Color.FromRgb(85, 85, 85),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            AuxScroll.Content = ExtrasGrid;
            MapGrid.Children.Add(AuxScroll);

            var expirationLabel = new Label
            {
                Margin = new Thickness(0),
                FontSize = 12,
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                Padding = new Thickness(5, 0, 5, 0)
            };
            expirationLabel.SetBinding(Label.TextProperty, new Binding("ExpirationStatus", BindingMode.TwoWay));
            expirationLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExpirationVisible"));
            expirationLabel.SetBinding(VisualElement.BackgroundColorProperty, new Binding("ExpirationDisplay"));
            Grid.SetRow(expirationLabel, 2);
            Grid.SetColumnSpan(expirationLabel, 5);
            MapGrid.Children.Add(expirationLabel);

            var infoGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = (Color)Application.Current.Resources["DarkTextColour"],
                Padding = new Thickness(5, 0, 5, 0),
                RowSpacing = 0
            };
            Grid.SetColumn(infoGrid, 0);
            Grid.SetRow(infoGrid, 3);
            Grid.SetColumnSpan(infoGrid, 5);
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(19) });
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(19) });

            var addressLabel = new Label
            {
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };
            addressLabel.SetBinding(Label.TextProperty, new Binding("Address"));
            Grid.SetColumn(addressLabel, 0);
            Grid.SetRow(addressLabel, 0);
            Grid.SetColumnSpan(addressLabel, 2);
            infoGrid.Children.Add(addressLabel);

            var statusLabel = new Label
            {
                Margin = new Thickness(0),
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };
            statusLabel.SetBinding(Label.TextProperty, new Binding("StatusText"));
            Grid.SetColumn(statusLabel, 1);
            Grid.SetRow(statusLabel, 1);
            infoGrid.Children.Add(statusLabel);

            var lastCommLabel = new Label
            {
                Margin = new Thickness(0),
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };
            lastCommLabel.SetBinding(Label.TextProperty, new Binding("LastCommTimeString"));
            Grid.SetColumn(lastCommLabel, 0);
            Grid.SetRow(lastCommLabel, 1);
            infoGrid.Children.Add(lastCommLabel);

            MapGrid.Children.Add(infoGrid);

            var toolbarGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(toolbarGrid, 0);
            Grid.SetRow(toolbarGrid, 4);
            Grid.SetColumnSpan(toolbarGrid, 5);

            var settingsButton = new CMImageButton
            {
                Icon = "Settings.png",
                Title = "Settings",
                Index = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(settingsButton, 0);
            settingsButton.OnClicked += Toolbar_OnClicked;
            toolbarGrid.Children.Add(settingsButton);

            var historyButton = new CMImageButton
            {
                Icon = "Replay.png",
                Title = "History",
                Index = 1,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(historyButton, 1);
            historyButton.OnClicked += Toolbar_OnClicked;
            toolbarGrid.Children.Add(historyButton);

            var commandsButton = new CMImageButton
            {
                Icon = "command.png",
                Title = "Commands",
                Index = 2,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(commandsButton, 2);
            commandsButton.OnClicked += Toolbar_OnClicked;
            toolbarGrid.Children.Add(commandsButton);

            var alertsButton = new CMImageButton
            {
                Icon = "Alarm.png",
                Title = "Alert History",
                Index = 3,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(alertsButton, 3);
            alertsButton.OnClicked += Toolbar_OnClicked;
            toolbarGrid.Children.Add(alertsButton);

            MapGrid.Children.Add(toolbarGrid);

            MainMap = new CMMap
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                MoveToLastRegionOnLayoutChange = true
            };
            Grid.SetColumn(MainMap, 0);
            Grid.SetRow(MainMap, 0);
            Grid.SetColumnSpan(MainMap, 5);
            MapGrid.Children.Add(MainMap);

            MapStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 20)
            };
            Grid.SetColumn(MapStack, 3);
            Grid.SetRow(MapStack, 0);
            Grid.SetColumnSpan(MapStack, 2);

            FlyoutStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                AnchorY = 1,
                ScaleY = 1,
                WidthRequest = 42
            };
            imgArm = new Image { Source = "armbtn.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgArm);
            imgFollow = new Image { Source = "followon.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgFollow);
            imgMapType = new Image { Source = "mapsat.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgMapType);
            imgTraffic = new Image { Source = "trafficoff.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgTraffic);
            imgRoute = new Image { Source = "route_off.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgRoute);
            imgStreet = new Image { Source = "mapstreet.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgStreet);
            imgFence = new Image { Source = "fencein.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgFence);
            imgCamera = new Image { Source = "cameraicon.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            FlyoutStack.Children.Add(imgCamera);
            MapStack.Children.Add(FlyoutStack);

            imgFlyout = new Image { Source = "Settings.png", WidthRequest = 42, HeightRequest = 42, Aspect = Aspect.AspectFit };
            MapStack.Children.Add(imgFlyout);

            MapGrid.Children.Add(MapStack);

            MapDevStatusIcons = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(5, 0, 0, 25)
            };
            Grid.SetColumn(MapDevStatusIcons, 0);
            Grid.SetRow(MapDevStatusIcons, 0);
            Grid.SetColumnSpan(MapDevStatusIcons, 5);

            var speedGrid = new Grid { WidthRequest = 70, HeightRequest = 42 };
            var speedLabel = new CMLabel
            {
                WidthRequest = 60,
                HeightRequest = 16,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 0, 0)
            };
            speedLabel.SetBinding(Label.TextProperty, new Binding("SpeedStr"));
            speedGrid.Children.Add(speedLabel);
            imgSpeed = new Image
            {
                WidthRequest = 25,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Start,
                Source = "BlueSpeed.png"
            };
            speedGrid.Children.Add(imgSpeed);
            MapDevStatusIcons.Children.Add(speedGrid);

            var headingGrid = new Grid { WidthRequest = 70, HeightRequest = 42 };
            var headingLabel = new CMLabel
            {
                WidthRequest = 60,
                HeightRequest = 16,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(15, 0, 5, 0),
                Margin = new Thickness(10, 0, 0, 0)
            };
            headingLabel.SetBinding(Label.TextProperty, new Binding("HeadingString"));
            headingGrid.Children.Add(headingLabel);
            imgHeading = new Image
            {
                WidthRequest = 25,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Start,
                Source = "BlueHeading.png"
            };
            headingGrid.Children.Add(imgHeading);
            MapDevStatusIcons.Children.Add(headingGrid);

            lblBattery = new Grid { WidthRequest = 70, HeightRequest = 30 };
            var batteryText = new CMLabel
            {
                WidthRequest = 60,
                HeightRequest = 16,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 0, 0)
            };
            batteryText.SetBinding(Label.TextProperty, new Binding("BatteryLevelText"));
            lblBattery.Children.Add(batteryText);
            imgBattery = new Image
            {
                WidthRequest = 25,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Start,
                Source = "Battery.png"
            };
            lblBattery.Children.Add(imgBattery);
            MapDevStatusIcons.Children.Add(lblBattery);

            lblAccuracy = new Grid { IsVisible = false, HeightRequest = 42 };
            var accuracyText = new CMLabel
            {
                HeightRequest = 16,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 10,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 0, 0)
            };
            accuracyText.SetBinding(Label.TextProperty, new Binding("AccuracyStr"));
            lblAccuracy.Children.Add(accuracyText);
            imgAccuracy = new Image
            {
                WidthRequest = 25,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Start,
                Source = "BlueCompass.png"
            };
            lblAccuracy.Children.Add(imgAccuracy);
            MapDevStatusIcons.Children.Add(lblAccuracy);

            MapGrid.Children.Add(MapDevStatusIcons);

            actLoading = new ActivityIndicator
            {
                IsRunning = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.Blue
            };
            Grid.SetColumnSpan(actLoading, 5);
            MapGrid.Children.Add(actLoading);

            MainGrid.Children.Add(MapGrid);

            // Header with menu and search
            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(10, 0, 0, 0)
            };
            Grid.SetRow(headerGrid, 0);
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            imgMenu = new Image
            {
                HeightRequest = 32,
                Source = "MenuBlue.png",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(imgMenu, 0);
            Grid.SetRow(imgMenu, 0);
            headerGrid.Children.Add(imgMenu);

            cmbDevice = new CMBackDrop
            {
                IsVisible = false,
                WidthRequest = 200,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(cmbDevice, 1);
            Grid.SetRow(cmbDevice, 0);
            headerGrid.Children.Add(cmbDevice);

            ListGrid = new Grid { HorizontalOptions = LayoutOptions.Fill };
            Grid.SetColumn(ListGrid, 1);
            Grid.SetRow(ListGrid, 0);
            ListGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            txtSearch = new CMTextBox
            {
                Placeholder = "Search",
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 20, 0)
            };
            Grid.SetColumn(txtSearch, 0);
            ListGrid.Children.Add(txtSearch);

            imgClearFilter = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 40, 0),
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 24,
                Source = "CloseBlue.png",
                IsVisible = false
            };
            Grid.SetColumn(imgClearFilter, 0);
            ListGrid.Children.Add(imgClearFilter);

            imgFilter = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 24,
                Source = "SearchBlue.png",
                Margin = new Thickness(5, 0, 40, 5)
            };
            Grid.SetColumn(imgFilter, 0);
            ListGrid.Children.Add(imgFilter);

            headerGrid.Children.Add(ListGrid);
            MainGrid.Children.Add(headerGrid);

            lblBanner = new Label
            {
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                BackgroundColor = Color.Salmon,
                TextColor = Color.White
            };
            Grid.SetColumn(lblBanner, 0);
            Grid.SetRow(lblBanner, 1);
            MainGrid.Children.Add(lblBanner);

            Content = MainGrid;
        }
    }
}
