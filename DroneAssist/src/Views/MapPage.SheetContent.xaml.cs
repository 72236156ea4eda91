/*
 * Builds the map page's bottom-sheet content in code. It is a vertical stack with two sections: an
 * area-details panel bound to paths under AreaInfo, and a legend of colored zone types. Each
 * section is shown or hidden by its own flag (IsAreaInfoVisible, IsLegendInfoVisible), so both can
 * be visible at once. No binding sets a source, so every binding resolves against whatever binding
 * context the returned view receives. The template depends on root for the tap handlers and for
 * resource lookups, and FindResource falls back from the page's resources to the application's.
 */
using DroneAssist.Resources.Localization;
using Xamarin.Forms;

namespace DroneAssist.Views
{
	public partial class MapPage : global::Xamarin.Forms.ContentPage
	{
		private sealed partial class SheetContentTemplate
		{
			/// <summary>
			/// Must be assigned before LoadDataTemplate runs; otherwise the first use, subscribing
			/// root.OnClickPhone, throws a NullReferenceException.
			/// </summary>
			internal MapPage root;

			/// <summary>
			/// Builds and returns a new view tree on every call; nothing is cached, so each call
			/// gets its own bindings and gesture handlers.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var container = new StackLayout();

				var areaInfo = new StackLayout { Padding = new Thickness(16d) };
				areaInfo.SetBinding(VisualElement.IsVisibleProperty, "IsAreaInfoVisible");

				var areaType = new Label();
				areaType.SetBinding(Label.TextProperty, "AreaInfo.AreaTypeText");
				areaInfo.Children.Add(areaType);

				var shortDescription = new Label();
				shortDescription.SetBinding(Label.TextProperty, "AreaInfo.ShortDescription");
				areaInfo.Children.Add(shortDescription);

				var faaId = new Label();
				// Each optional row is hidden by its own Is...Exist flag, so a missing value
				// leaves no bare prefix such as "FAA Id: " on screen.
				faaId.SetBinding(VisualElement.IsVisibleProperty, "AreaInfo.IsFaaIdExist");
				var faaIdText = new FormattedString();
				// The prefix is split from the value into separate spans, so only the value span
				// is bound and the fixed text stays put when AreaInfo changes.
				faaIdText.Spans.Add(new Span { Text = "FAA Id: " });
				var faaIdValue = new Span();
				faaIdValue.SetBinding(Span.TextProperty, "AreaInfo.FAAId");
				faaIdText.Spans.Add(faaIdValue);
				faaId.FormattedText = faaIdText;
				areaInfo.Children.Add(faaId);

				var iata = new Label();
				iata.SetBinding(VisualElement.IsVisibleProperty, "AreaInfo.IsIATA");
				var iataText = new FormattedString();
				iataText.Spans.Add(new Span { Text = "IATA: " });
				var iataValue = new Span();
				iataValue.SetBinding(Span.TextProperty, "AreaInfo.IATA");
				iataText.Spans.Add(iataValue);
				iata.FormattedText = iataText;
				areaInfo.Children.Add(iata);

				var description = new Label();
				description.SetBinding(VisualElement.IsVisibleProperty, "AreaInfo.IsDescriptionExist");
				var descriptionText = new FormattedString();
				descriptionText.Spans.Add(new Span { Text = LocalizeResource.AreaDetailsDescription });
				descriptionText.Spans.Add(new Span { Text = ": " });
				var descriptionValue = new Span();
				descriptionValue.SetBinding(Span.TextProperty, "AreaInfo.Description");
				descriptionText.Spans.Add(descriptionValue);
				description.FormattedText = descriptionText;
				areaInfo.Children.Add(description);

				var phone = new Label();
				phone.SetBinding(VisualElement.IsVisibleProperty, "AreaInfo.IsPhoneExist");
				var phoneTap = new TapGestureRecognizer();
				// The recognizer sits on the whole label, so tapping the "Phone:" prefix also
				// calls root.OnClickPhone, not only the number.
				phoneTap.Tapped += root.OnClickPhone;
				phone.GestureRecognizers.Add(phoneTap);
				var phoneText = new FormattedString();
				phoneText.Spans.Add(new Span { Text = LocalizeResource.AreaDetailsPhone });
				phoneText.Spans.Add(new Span { Text = ": " });
				var phoneValue = new Span();
				phoneValue.SetBinding(Span.TextProperty, "AreaInfo.Phone");
				// NavigationPrimary must exist in the page or application resources. If
				// FindResource returns null, unboxing it to Color throws.
				phoneValue.TextColor = (Color)FindResource("NavigationPrimary");
				phoneText.Spans.Add(phoneValue);
				phone.FormattedText = phoneText;
				areaInfo.Children.Add(phone);

				var url = new Label();
				url.SetBinding(VisualElement.IsVisibleProperty, "AreaInfo.IsUrlExist");
				var urlTap = new TapGestureRecognizer();
				urlTap.Tapped += root.OnClickUrl;
				url.GestureRecognizers.Add(urlTap);
				var urlText = new FormattedString();
				urlText.Spans.Add(new Span { Text = "Url: " });
				var urlValue = new Span();
				urlValue.SetBinding(Span.TextProperty, "AreaInfo.Url");
				urlValue.TextColor = (Color)FindResource("NavigationPrimary");
				urlText.Spans.Add(urlValue);
				url.FormattedText = urlText;
				areaInfo.Children.Add(url);

				// Latitude and longitude share one horizontal row, each as a fixed caption label
				// followed by a bound value label.
				var coordinates = new StackLayout { Orientation = StackOrientation.Horizontal };
				coordinates.Children.Add(new Label { Text = LocalizeResource.AreaDetailsLatitude });
				var latitude = new Label();
				latitude.SetBinding(Label.TextProperty, "AreaInfo.Lat");
				coordinates.Children.Add(latitude);
				coordinates.Children.Add(new Label { Text = LocalizeResource.AreaDetailsLongitude });
				var longitude = new Label();
				longitude.SetBinding(Label.TextProperty, "AreaInfo.Lon");
				coordinates.Children.Add(longitude);
				areaInfo.Children.Add(coordinates);

				container.Children.Add(areaInfo);

				var legend = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Padding = new Thickness(8d),
					Spacing = 0d
				};
				// The legend's visibility is bound separately from the area panel's, so the view
				// model chooses which panels to show.
				legend.SetBinding(VisualElement.IsVisibleProperty, "IsLegendInfoVisible");

				var restrictedRow = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 8d };
				// This first row is built inline rather than through CreateLegendRow, so it lacks
				// the 12-unit top margin and sits flush against the legend's 8-unit padding.
				AddLegendEntry(legend, restrictedRow, Color.FromHex("#DE4329"), LocalizeResource.RestrictedZonesTitle, LocalizeResource.RestrictedZonesDescription);

				AddLegendEntry(legend, CreateLegendRow(), Color.FromHex("#979797"), LocalizeResource.AltitudeZonesTitle, LocalizeResource.AltitudeZonesDescription);
				AddLegendEntry(legend, CreateLegendRow(), Color.FromHex("#1088F2"), LocalizeResource.AuthorizationZonesTitle, LocalizeResource.AuthorizationZonesDescription);
				AddLegendEntry(legend, CreateLegendRow(), Color.FromHex("#FFCC00"), LocalizeResource.WarningZonesTitle, LocalizeResource.WarningZonesDescription);
				AddLegendEntry(legend, CreateLegendRow(), Color.FromHex("#EE8815"), LocalizeResource.EnhancedWarningZonesTitle, LocalizeResource.EnhancedWarningZonesDescription);
				AddLegendEntry(legend, CreateLegendRow(), Color.FromHex("#37C4DB"), LocalizeResource.RegulatoryRestrictedZonesTitle, LocalizeResource.RegulatoryRestrictedZonesDescription);
				AddLegendEntry(legend, CreateLegendRow(), Color.FromHex("#00BE00"), LocalizeResource.RecommendedZonesTitle, LocalizeResource.RecommendedZonesDescription);

				container.Children.Add(legend);
				return container;
			}

			/// <summary>
			/// Each call returns a new row with a 12-unit top margin, which spaces the entries
			/// after the first apart because the legend's own Spacing is 0.
			/// </summary>
			private static StackLayout CreateLegendRow()
			{
				return new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Margin = new Thickness(0d, 12d, 0d, 0d)
				};
			}

			/// <summary>
			/// Fills the row with a colored swatch and a title, then adds the row and a description
			/// label below it to the legend. Seven calls therefore give the legend 14 children. A
			/// style key missing from both dictionaries yields a null Style, so that element is
			/// left unstyled.
			/// </summary>
			private void AddLegendEntry(StackLayout legend, StackLayout row, Color color, string title, string description)
			{
				row.Children.Add(new BoxView
				{
					BackgroundColor = color,
					Style = (Style)FindResource("LegendCircle")
				});
				row.Children.Add(new Label
				{
					Text = title,
					Style = (Style)FindResource("LegendText")
				});
				legend.Children.Add(row);
				legend.Children.Add(new Label
				{
					Text = description,
					Style = (Style)FindResource("LegendDescription")
				});
			}

			private object FindResource(string key)
			{
				// Page resources take precedence: a key found there is returned without consulting
				// the application dictionary.
				if (root.Resources != null && root.Resources.TryGetValue(key, out object value))
					return value;
				object appValue = null;
				// If there is no current application or it has no resources, appValue stays null,
				// so a key missing everywhere returns null.
				Application.Current?.Resources?.TryGetValue(key, out appValue);
				return appValue;
			}
		}
	}
}
