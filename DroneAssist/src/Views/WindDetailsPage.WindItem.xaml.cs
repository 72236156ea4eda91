/*
 * Builds the row view for one wind-forecast entry: a framed grid with a time label in a fixed
 * 52-unit first column, followed by four equal star columns that each hold a direction indicator
 * above a speed label. CreateWindStateItem lays out the row and calls CreateWindColumn once for
 * each pair of direction and speed binding paths. Every binding except the unit name resolves
 * against the row's own binding context.
 */
using DroneAssist.CustomControls;

using Xamarin.Forms;

namespace DroneAssist.Views
{
    public partial class WindDetailsPage : ContentPage
    {
        /// <summary>
        /// The Frame is wrapped in a padded StackLayout so that the 2-unit vertical padding sits
        /// outside the frame border and spaces consecutive rows apart.
        /// </summary>
        private View CreateWindStateItem()
        {
            var timeSpan = new Span();
            timeSpan.SetBinding(Span.TextProperty, "Time");
            timeSpan.SetDynamicResource(Span.TextColorProperty, "TextColor");

            var timeText = new FormattedString();
            timeText.Spans.Add(timeSpan);

            var timeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 30d,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = timeText
            };
            // Column 0 has the fixed 52-unit width, and the label's 30-unit width request sits
            // inside it.
            Grid.SetColumn(timeLabel, 0);

            var grid = new Grid
            {
                Padding = new Thickness(8d, 4d, 12d, 4d),
                ColumnSpacing = 16d,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(52d) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            grid.Children.Add(timeLabel);
            // Each call supplies its grid column and one matching pair of direction and speed
            // property paths.
            grid.Children.Add(CreateWindColumn(1, "WindDirectionCompass10", "WindSpeed10"));
            grid.Children.Add(CreateWindColumn(2, "WindDirectionCompass80", "WindSpeed80"));
            grid.Children.Add(CreateWindColumn(3, "WindDirectionCompass120", "WindSpeed120"));
            grid.Children.Add(CreateWindColumn(4, "WindDirectionCompass180", "WindSpeed180"));

            var frame = new Frame
            {
                Content = grid
            };

            var root = new StackLayout
            {
                Padding = new Thickness(8d, 2d)
            };
            root.Children.Add(frame);
            return root;
        }

        private View CreateWindColumn(int column, string directionPath, string speedPath)
        {
            var directionView = new WindDirectionView();
            // One-way binding, because the direction view only displays the value.
            directionView.SetBinding(WindDirectionView.DirectionProperty, new Binding(directionPath, BindingMode.OneWay));
            // All four columns bind the same "CompassDirection" property, so they share one north
            // reference.
            directionView.SetBinding(WindDirectionView.NorthDirectionProperty, "CompassDirection");

            var speedSpan = new Span();
            speedSpan.SetBinding(Span.TextProperty, speedPath);

            // A literal space separates the number from the unit, giving text like "12 " followed
            // by the unit name.
            var separatorSpan = new Span { Text = " " };

            var unitSpan = new Span();
            // The source is WindList's BindingContext rather than the row's, so the unit name
            // comes from the list's context and is the same in every row and column.
            unitSpan.SetBinding(Span.TextProperty, new Binding("BindingContext.SpeedUnitName", source: WindList));

            var speedText = new FormattedString();
            speedText.Spans.Add(speedSpan);
            speedText.Spans.Add(separatorSpan);
            speedText.Spans.Add(unitSpan);

            var speedLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FormattedText = speedText
            };
            // A dynamic resource lets the colour follow runtime changes to "TextColor", the key
            // the time span also uses.
            speedLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");

            var stack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(stack, column);
            stack.Children.Add(directionView);
            stack.Children.Add(speedLabel);
            return stack;
        }
    }
}
