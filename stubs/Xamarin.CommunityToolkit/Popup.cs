// Stand-in for Xamarin.CommunityToolkit's Popup, PopupDismissedEventArgs, the ShowPopup navigation
// extension and XCT.Init. A shown popup is a modal page holding the popup's content, on top of the
// screen until dismissed: Dismiss(result) pops it; the back button dismisses it with no result.
using System;
using System.Globalization;
using System.Linq;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public sealed class PopupDismissedEventArgs : EventArgs
    {
        public PopupDismissedEventArgs(object result)
        {
            Result = result;
        }

        public object Result { get; }
    }

    [ContentProperty(nameof(Content))]
    public class Popup : VisualElement
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(Popup));
        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(Size), typeof(Popup), default(Size));

        internal ContentPage Host { get; set; }

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

        [TypeConverter(typeof(SizeTypeConverter))]
        public Size Size { get => (Size)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }

        public event EventHandler<PopupDismissedEventArgs> Dismissed;

        public async void Dismiss(object result)
        {
            var host = Host;
            if (host == null)
                return;
            Host = null;
            if (host.Navigation.ModalStack.LastOrDefault() == host)
                await host.Navigation.PopModalAsync();
            Dismissed?.Invoke(this, new PopupDismissedEventArgs(result));
        }
    }

    /// <summary>Reads a popup's Size written in XAML as "width,height".</summary>
    public sealed class SizeTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var parts = value.Split(',');
            return new Size(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }

    sealed class PopupPage : ContentPage
    {
        readonly Popup _popup;

        public PopupPage(Popup popup)
        {
            _popup = popup;
            BackgroundColor = popup.BackgroundColor;
            BindingContext = popup.BindingContext;
            Content = popup.Content;
        }

        protected override bool OnBackButtonPressed()
        {
            _popup.Dismiss(null);
            return true;
        }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class NavigationExtensions
    {
        public static void ShowPopup(this INavigation navigation, Popup popup)
        {
            popup.Host = new PopupPage(popup);
            navigation.PushModalAsync(popup.Host, false);
        }
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Nothing to set up: the stand-in needs no platform code.</summary>
        public static void Init()
        {
        }
    }
}
