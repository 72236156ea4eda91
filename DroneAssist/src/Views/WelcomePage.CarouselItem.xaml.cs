using System;
using System.Diagnostics;
using DroneAssist.Resources.Localization;
using Lottie.Forms;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePage : ContentPage
    {
#if WELCOME_PAGE_OTHER_VERSION // another version of this page (IInAppProductsService, Shell, CloseApp): not built
        public WelcomePage()
        {
            InitializeComponent();

            WelcomeCarousel.ItemTemplate = new DataTemplate(CreateWelcomeItemView);
            WelcomeCarousel.PositionChanged += Carousel_PositionSelected;
        }

        private void Carousel_PositionSelected(object sender, PositionChangedEventArgs e)
        {
            DataContext.Position = WelcomeCarousel.Position;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            DataContext.Position = 0;
            WelcomeCarousel.Position = DataContext.Position;
        }

        protected override bool OnBackButtonPressed()
        {
            if (DataContext.Position > 0)
            {
                DataContext.Position -= 1;
                WelcomeCarousel.Position = DataContext.Position;
            }
            else
                Application.Current?.CloseApp();

            return true;
        }

        protected void OnNext(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    switch (DataContext.Position)
                    {
                        case 0:
                            DataContext.Position += 1;
                            WelcomeCarousel.Position = DataContext.Position;
                            break;
                        case 1: // PRO
                            var resultTransaction = await DependencyService.Get<IInAppProductsService>()
                                .PayAsync(DataContext.GetSelectedProduct().ProductId);
                            if (!resultTransaction.IsSuccess)
                                break;

                            await Shell.Current.GoToAsync(AppRoutes.StartUp);

                            break;
                        case 2: // PRO-PLUS
                            var resultTransactionPro = await DependencyService.Get<IInAppProductsService>()
                                .PayAsync(DataContext.GetSelectedProduct().ProductId);
                            if (!resultTransactionPro.IsSuccess)
                                break;

                            await Shell.Current.GoToAsync(AppRoutes.StartUp);

                            break;
                        case 3:
                            await Shell.Current.GoToAsync(AppRoutes.StartUp);
                            break;
                    }
                }
                catch (Exception unknownEx)
                {
                    Debug.WriteLine(unknownEx);
                }
            });
        }

        protected void OnBack(object sender, EventArgs e)
        {
            if (DataContext.Position > 0)
            {
                DataContext.Position -= 1;
                WelcomeCarousel.Position = DataContext.Position;
            }
        }
#endif

        private View CreateWelcomeItemView()
        {
            var layout = new StackLayout
            {
                Spacing = Device.Idiom == TargetIdiom.Tablet ? 32d : 8d
            };

            var animation = new AnimationView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(16)
            };
            animation.SetBinding(AnimationView.AnimationProperty, "Animation");
            animation.SetValue(AnimationView.RepeatModeProperty, RepeatMode.Reverse);
            animation.SetBinding(AnimationView.SpeedProperty, "AnimationSpeed");
            animation.SetValue(AnimationView.AnimationSourceProperty, AnimationSource.Stream);
            animation.SetBinding(VisualElement.IsVisibleProperty, "IsShowAnimation");
            layout.Children.Add(animation);

            var title = new Label
            {
                FontSize = Device.Idiom == TargetIdiom.Tablet
                    ? 48d
                    : Device.GetNamedSize(NamedSize.Title, typeof(Label)),
                HorizontalOptions = LayoutOptions.Center
            };
            title.SetBinding(Label.TextProperty, "Title");
            layout.Children.Add(title);

            var features = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 16,
                Margin = new Thickness(16, 0)
            };
            features.SetBinding(VisualElement.IsVisibleProperty, "IsPay");
            features.Children.Add(CreateFeatureRow("\uF641", LocalizeResource.SubscritionFeatures1));
            features.Children.Add(CreateFeatureRow("\uF72E", LocalizeResource.SubscritionFeatures2));
            features.Children.Add(CreateFeatureRow("\uF743", LocalizeResource.SubscritionFeatures3));
            features.Children.Add(CreateFeatureRow("\uF544", "AI Assistant"));
            layout.Children.Add(features);

            var plans = new Grid
            {
                Margin = new Thickness(4, 0),
                ColumnSpacing = Device.Idiom == TargetIdiom.Tablet ? 16d : 0d,
                HeightRequest = 300,
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                }
            };
            plans.SetBinding(VisualElement.IsVisibleProperty, "IsPay");

            var freeThenLabel = new Label
            {
                Text = LocalizeResource.FreeThenText,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(freeThenLabel, 0);
            freeThenLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");
            freeThenLabel.SetBinding(VisualElement.OpacityProperty, "IsAllowTrial");

            var freeThen = new StackLayout();
            freeThen.SetBinding(BindableObject.BindingContextProperty, "DataContext");
            freeThen.Children.Add(freeThenLabel);
            plans.Children.Add(freeThen);

            var weekPrice = new Label
            {
                Style = GetStaticResource<Style>("PriceLabel"),
                HorizontalTextAlignment = TextAlignment.Center
            };
            weekPrice.SetBinding(Label.TextProperty, "PriceWeek");
            weekPrice.FormattedText = CreatePriceText("PriceWeek", LocalizeResource.Week);
            plans.Children.Add(CreatePlanOption(1, "SelectType1", "1", LocalizeResource.SubscribePageWeek, weekPrice));

            var monthPrice = new Label
            {
                Style = GetStaticResource<Style>("PriceLabel"),
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = CreatePriceText("PriceMonth", LocalizeResource.Month)
            };
            plans.Children.Add(CreatePlanOption(2, "SelectType2", "2", LocalizeResource.SubscribePageMonth, monthPrice));

            var yearPrice = new Label
            {
                Style = GetStaticResource<Style>("PriceLabel"),
                FormattedText = CreatePriceText("PriceYear", LocalizeResource.Year)
            };
            plans.Children.Add(CreatePlanOption(3, "SelectType3", "3", LocalizeResource.SubscribePageYear, yearPrice));

            layout.Children.Add(plans);

            var footer = new StackLayout { Spacing = 12 };

            var subtitle = new Label
            {
                FontSize = Device.Idiom == TargetIdiom.Tablet
                    ? Device.GetNamedSize(NamedSize.Large, typeof(Label))
                    : Device.GetNamedSize(Device.RuntimePlatform == Device.Android ? NamedSize.Small : NamedSize.Header, typeof(Label)),
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.Gray,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(16, 0)
            };
            subtitle.SetBinding(Label.TextProperty, "Subtitle");

            var hideWhenPaid = new DataTrigger(typeof(Label)) { Binding = new Binding("IsPay"), Value = "true" };
            hideWhenPaid.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            subtitle.Triggers.Add(hideWhenPaid);

            var showWhenFree = new DataTrigger(typeof(Label)) { Binding = new Binding("IsPay"), Value = "false" };
            showWhenFree.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            subtitle.Triggers.Add(showWhenFree);

            footer.Children.Add(subtitle);

            var next = new Button
            {
                BackgroundColor = GetStaticResource<Color>("NavigationPrimary"),
                TextColor = Color.White,
                Margin = new Thickness(16, 0),
                FontAttributes = FontAttributes.Bold
            };
            next.SetBinding(Button.TextProperty, "ButtonName");
            next.Clicked += OnNext;
            next.SetDynamicResource(VisualElement.StyleProperty, "NextButton");
            footer.Children.Add(next);

            var paidSubtitle = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.Gray
            };
            paidSubtitle.SetBinding(Label.TextProperty, "Subtitle");
            paidSubtitle.SetBinding(VisualElement.IsVisibleProperty, "IsPay");
            footer.Children.Add(paidSubtitle);

            var links = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(32, 0)
            };
            links.SetBinding(VisualElement.OpacityProperty, "IsPay");
            links.Children.Add(CreateLinkLabel(LocalizeResource.TermsOfuse, LayoutOptions.StartAndExpand, "BindingContext.TermsOfUseCommand"));

            var privacyPolicy = CreateLinkLabel(LocalizeResource.PrivacyPolicy, LayoutOptions.EndAndExpand, "BindingContext.PrivacyPolicyCommand");
            privacyPolicy.HorizontalTextAlignment = TextAlignment.End;
            links.Children.Add(privacyPolicy);

            footer.Children.Add(links);
            layout.Children.Add(footer);

            return layout;
        }

        private StackLayout CreateFeatureRow(string icon, string text)
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 4
            };
            row.Children.Add(new Label { Text = icon, Style = GetStaticResource<Style>("FeatureIcon") });
            row.Children.Add(new Label { Text = text, Style = GetStaticResource<Style>("FeatureLabel") });
            return row;
        }

        private PancakeView CreatePlanOption(int row, string selectTypePath, string commandParameter, string period, Label priceLabel)
        {
            var border = new Xamarin.Forms.PancakeView.Border();
            border.SetBinding(Xamarin.Forms.PancakeView.Border.ThicknessProperty, selectTypePath);
            border.SetValue(Xamarin.Forms.PancakeView.Border.ColorProperty, Color.Gold);

            var tap = new TapGestureRecognizer { CommandParameter = commandParameter };
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectSubscriptionTypeCommand");

            var content = new StackLayout { Style = GetStaticResource<Style>("StackContent") };
            content.Children.Add(new Label { Text = period, Style = GetStaticResource<Style>("PeriodLabel") });
            content.Children.Add(priceLabel);

            var option = new PancakeView { Content = content };
            Grid.SetRow(option, row);
            option.SetBinding(BindableObject.BindingContextProperty, "DataContext");
            option.SetValue(PancakeView.BorderProperty, border);
            option.GestureRecognizers.Add(tap);
            return option;
        }

        private static FormattedString CreatePriceText(string pricePath, string period)
        {
            var price = new Span();
            price.SetBinding(Span.TextProperty, pricePath);

            return new FormattedString
            {
                Spans =
                {
                    price,
                    new Span { Text = " " },
                    new Span { Text = period }
                }
            };
        }

        private Label CreateLinkLabel(string text, LayoutOptions horizontalOptions, string commandPath)
        {
            var label = new Label
            {
                Text = text,
                HorizontalOptions = horizontalOptions,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextDecorations = TextDecorations.Underline
            };

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: WelcomeCarousel));
            label.GestureRecognizers.Add(tap);
            return label;
        }

        private T GetStaticResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;

            return (T)Application.Current.Resources[key];
        }
    }
}
