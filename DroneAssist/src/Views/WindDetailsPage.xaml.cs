/*
 * Builds the wind forecast page in code: an ads banner, per-height column headers, a bound list of
 * wind states with a refresh and settings empty view, a day selector and a busy overlay. All
 * bindings resolve against the view model created in the constructor, which LoadData and the
 * refresh button reload.
 */
using System;
using DroneAssist.Models.Weather;
using DroneAssist.Resources.Localization;
using DroneAssist.Services;
using DroneAssist.ViewModels;
using Plugin.Segmented.Control;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    public partial class WindDetailsPage : ContentPage
    {
        private WindDetailsViewModel vm;
        private CollectionView WindList;

        public WindDetailsPage()
        {
            // Bindings created here stay unresolved until BindingContext is assigned below.
            InitializeComponent();
            vm = new WindDetailsViewModel();
            BindingContext = vm;
        }

        internal void LoadData()
        {
            vm.Load();
        }

        private async void OnBuyClicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new RemoveAdsPage());
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            vm.Load();
        }

        private async void OnOpenSettings(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new SettingsPage());
        }

        private sealed class WindItemTemplate
        {
            /// <summary>
            /// Must be set before the list builds items, since each item is created by calling back
            /// into this page.
            /// </summary>
            internal WindDetailsPage root;

            internal object LoadDataTemplate()
            {
                return root.CreateWindStateItem();
            }
        }

        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();

            var labelTitleStyle = new Style(typeof(Label));
            labelTitleStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            labelTitleStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            labelTitleStyle.Setters.Add(new Setter
            {
                Property = Label.FontSizeProperty,
                Value = Device.Idiom == TargetIdiom.Tablet
                    ? 30d
                    : Device.Idiom == TargetIdiom.Phone
                        ? Device.GetNamedSize(NamedSize.Small, typeof(Label))
                        : Label.FontSizeProperty.DefaultValue
            });
            labelTitleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            labelTitleStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("TextColor") });
            labelTitleStyle.Setters.Add(new Setter { Property = Label.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            resources.Add("LabelTitle", labelTitleStyle);

            var frameStyle = new Style(typeof(Frame));
            frameStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 12f });
            frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameStyle.Setters.Add(new Setter { Property = Frame.BackgroundColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("FrameWeatherColor") });
            frameStyle.Setters.Add(new Setter { Property = Frame.PaddingProperty, Value = new Thickness(4) });
            resources.Add(frameStyle);

            Resources = resources;

            SetDynamicResource(BackgroundColorProperty, "WeatherBackgroundColor");
            On<iOS>().SetUseSafeArea(true);
            On<iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FormSheet);
            Title = LocalizeResource.WindPageTitle;

            var rootGrid = new Grid
            {
                Padding = new Thickness(0),
                RowSpacing = 0
            };

            var mainLayout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var headerLayout = new StackLayout
            {
                Padding = new Thickness(0, 2),
                Spacing = 0
            };
            headerLayout.SetDynamicResource(StackLayout.BackgroundColorProperty, "WindTopHeaderColor");

            var adsGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) }
                },
                BackgroundColor = Color.LightPink,
                Padding = new Thickness(8, 0, 0, 0),
                MinimumHeightRequest = 48
            };
            adsGrid.SetBinding(Grid.IsVisibleProperty, "IsAdsVisible");

            var premiumLabel = new Label
            {
                Text = LocalizeResource.PremiumAlert,
                HorizontalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold
            };
            Grid.SetColumn(premiumLabel, 0);
            adsGrid.Children.Add(premiumLabel);

            var buyButton = new Button
            {
                Text = LocalizeResource.BuyButton,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(4)
            };
            buyButton.SetDynamicResource(Button.BackgroundColorProperty, "NavigationPrimary");
            Grid.SetColumn(buyButton, 1);
            buyButton.Clicked += OnBuyClicked;
            adsGrid.Children.Add(buyButton);

            headerLayout.Children.Add(adsGrid);

            var heightsGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(52) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                Padding = new Thickness(12, 4, 0, 4),
                Margin = new Thickness(12, 0)
            };

            var timeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = LocalizeResource.TimeTitle,
                WidthRequest = 32,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold
            };
            Grid.SetColumn(timeLabel, 0);
            timeLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");
            heightsGrid.Children.Add(timeLabel);

            Label CreateHeightLabel(string text, string valuePath, int column)
            {
                var label = new Label { Text = text };
                Grid.SetColumn(label, column);
                label.SetDynamicResource(Label.StyleProperty, "LabelTitle");

                var valueSpan = new Span();
                valueSpan.SetBinding(Span.TextProperty, valuePath);
                var unitSpan = new Span();
                unitSpan.SetBinding(Span.TextProperty, "HeightUnitName");

                label.FormattedText = new FormattedString
                {
                    Spans = { valueSpan, new Span { Text = " " }, unitSpan }
                };
                return label;
            }

            heightsGrid.Children.Add(CreateHeightLabel("20 м", "Height20Value", 1));
            heightsGrid.Children.Add(CreateHeightLabel("80 м", "Height80Value", 2));
            heightsGrid.Children.Add(CreateHeightLabel("120 м", "Height120Value", 3));
            heightsGrid.Children.Add(CreateHeightLabel("180 м", "Height180Value", 4));

            headerLayout.Children.Add(heightsGrid);
            mainLayout.Children.Add(headerLayout);

            WindList = new CollectionView
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            WindList.SetBinding(CollectionView.ItemsSourceProperty, "WindStateList");

            var emptyLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 32
            };

            var noPermissionLabel = new Label
            {
                Text = LocalizeResource.NoGeolocationPermissionMessage,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            emptyLayout.Children.Add(noPermissionLabel);

            var emptyButtonsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var refreshButton = new Button
            {
                Text = LocalizeResource.RefreshButton,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White,
                CornerRadius = 22
            };
            refreshButton.Clicked += OnRefresh;
            refreshButton.SetDynamicResource(Button.BackgroundColorProperty, "NavigationPrimary");
            emptyButtonsLayout.Children.Add(refreshButton);

            var settingsButton = new Button
            {
                Text = LocalizeResource.OpenAppSettingsText,
                TextColor = Color.White,
                CornerRadius = 22,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            settingsButton.Clicked += OnOpenSettings;
            settingsButton.SetDynamicResource(Button.BackgroundColorProperty, "NavigationPrimary");
            emptyButtonsLayout.Children.Add(settingsButton);

            emptyLayout.Children.Add(emptyButtonsLayout);

            var emptyGrid = new Grid
            {
                Padding = new Thickness(32)
            };
            emptyGrid.Children.Add(emptyLayout);

            WindList.EmptyView = new ContentView { Content = emptyGrid };
            WindList.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 2 };
            WindList.ItemTemplate = new DataTemplate(new WindItemTemplate { root = this }.LoadDataTemplate);
            mainLayout.Children.Add(WindList);

            var daysControl = new SegmentedControl
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(8, 8, 8, 0),
                BackgroundColor = Color.Silver
            };
            daysControl.SetBinding(SegmentedControl.SelectedSegmentProperty, "SelectedDayIndex", BindingMode.TwoWay);
            daysControl.SetValue(SegmentedControl.SelectedTextColorProperty, Color.White);
            daysControl.SetValue(SegmentedControl.TextColorProperty, Color.Black);
            daysControl.SetDynamicResource(SegmentedControl.TintColorProperty, "NavigationPrimary");
            daysControl.SetValue(SegmentedControl.FontSizeProperty, Device.GetNamedSize(NamedSize.Small, typeof(SegmentedControl)));
            daysControl.SetValue(SegmentedControl.BorderWidthProperty, 0d);
            daysControl.SetBinding(SegmentedControl.ItemsSourceProperty, "WeekDaysCollection");
            mainLayout.Children.Add(daysControl);

            rootGrid.Children.Add(mainLayout);

            var busyLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            busyLayout.SetBinding(StackLayout.IsVisibleProperty, "IsBusy");
            busyLayout.SetDynamicResource(StackLayout.BackgroundColorProperty, "WeatherBackgroundColor");

            var busyIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            busyIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "TextColor");
            busyLayout.Children.Add(busyIndicator);

            var loadingLabel = new Label
            {
                Text = LocalizeResource.WeatherLoadingText,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            busyLayout.Children.Add(loadingLabel);

            rootGrid.Children.Add(busyLayout);

            Content = rootGrid;
        }
    }
}
