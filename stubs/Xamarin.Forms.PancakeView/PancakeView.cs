// Stand-in for Xamarin.Forms.PancakeView: a content view with rounded corners and a drop shadow,
// its border, and the markup extension that makes its shadow in XAML.
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Xamarin.Forms.PancakeView
{
    /// <summary>
    /// This stub only keeps the corner radius, shadow and border as values: nothing is clipped,
    /// drawn or shadowed, whereas the library's renderers draw them on the native view.
    /// </summary>
    public class PancakeView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(PancakeView), default(CornerRadius));

        public static readonly BindableProperty ShadowProperty =
            BindableProperty.Create(nameof(Shadow), typeof(DropShadow), typeof(PancakeView));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public static readonly BindableProperty BorderProperty =
            BindableProperty.Create(nameof(Border), typeof(Border), typeof(PancakeView));

        public DropShadow Shadow
        {
            get => (DropShadow)GetValue(ShadowProperty);
            set => SetValue(ShadowProperty, value);
        }

        public Border Border
        {
            get => (Border)GetValue(BorderProperty);
            set => SetValue(BorderProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Border != null)
                SetInheritedBindingContext(Border, BindingContext);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Border) && Border != null)
                SetInheritedBindingContext(Border, BindingContext);
        }
    }

    /// <summary>The view's border: its thickness and colour.</summary>
    public class Border : BindableObject
    {
        public static readonly BindableProperty ThicknessProperty =
            BindableProperty.Create(nameof(Thickness), typeof(int), typeof(Border), 0);

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(Border), Color.Default);

        public int Thickness
        {
            get => (int)GetValue(ThicknessProperty);
            set => SetValue(ThicknessProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }
    }

    public class DropShadow
    {
        public float BlurRadius { get; set; }
        public Color Color { get; set; }
        public Point Offset { get; set; }
    }

    public class ShadowMarkupExtension : IMarkupExtension<DropShadow>
    {
        public float BlurRadius { get; set; }
        public Color Color { get; set; }
        public Point Offset { get; set; }

        public DropShadow ProvideValue(IServiceProvider serviceProvider) =>
            new DropShadow { BlurRadius = BlurRadius, Color = Color, Offset = Offset };

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
