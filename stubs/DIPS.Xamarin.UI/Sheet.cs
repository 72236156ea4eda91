// Stand-in for DIPS.Xamarin.UI's ModalityLayout and SheetBehavior: a layout holding the page's main
// content and, while the sheet is open, an overlay (x:Name "ModalityOverlay", tapping it closes the
// sheet) and the sheet itself (a header with Title, then the view made from SheetContentTemplate).
// Both are real children of the layout while open and are removed when it closes.
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DIPS.Xamarin.UI.Controls.Modality
{
    public class ModalityLayout : Grid
    {
        public static readonly BindableProperty MainContentProperty = BindableProperty.Create(nameof(MainContent), typeof(View), typeof(ModalityLayout),
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var layout = (ModalityLayout)bindable;
                if (oldValue != null)
                    layout.Children.Remove((View)oldValue);
                if (newValue != null)
                    layout.Children.Insert(0, (View)newValue);
            });

        public View MainContent { get => (View)GetValue(MainContentProperty); set => SetValue(MainContentProperty, value); }
    }
}

namespace DIPS.Xamarin.UI.Controls.Sheet
{
    using DIPS.Xamarin.UI.Controls.Modality;

    public enum SheetOpeningStrategy
    {
        Default,
        OnlyOpenForcefully
    }

    public enum ContentAlignment
    {
        Fit,
        SameAsSheet,
        Fill
    }

    public class SheetBehavior : Behavior<ModalityLayout>
    {
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SheetBehavior), false,
            BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((SheetBehavior)bindable).Show((bool)newValue));
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(SheetBehavior));
        public static readonly BindableProperty TitleColorProperty = BindableProperty.Create(nameof(TitleColor), typeof(Color), typeof(SheetBehavior), Color.Default);
        public static readonly BindableProperty HeaderColorProperty = BindableProperty.Create(nameof(HeaderColor), typeof(Color), typeof(SheetBehavior), Color.Default);
        public static readonly BindableProperty ContentColorProperty = BindableProperty.Create(nameof(ContentColor), typeof(Color), typeof(SheetBehavior), Color.Default);
        public static readonly BindableProperty SheetContentTemplateProperty = BindableProperty.Create(nameof(SheetContentTemplate), typeof(DataTemplate), typeof(SheetBehavior));
        public static readonly BindableProperty SheetOpeningStrategyProperty = BindableProperty.Create(nameof(SheetOpeningStrategy), typeof(SheetOpeningStrategy), typeof(SheetBehavior), SheetOpeningStrategy.Default);
        /// <summary>
        /// This stub stores SnapPoints, SheetOpeningStrategy and VerticalContentAlignment but never
        /// reads them, so they have no effect here, whereas the library uses them to place and open
        /// the sheet.
        /// </summary>
        public static readonly BindableProperty SnapPointsProperty = BindableProperty.Create(nameof(SnapPoints), typeof(string), typeof(SheetBehavior));
        public static readonly BindableProperty VerticalContentAlignmentProperty = BindableProperty.Create(nameof(VerticalContentAlignment), typeof(ContentAlignment), typeof(SheetBehavior), ContentAlignment.Fit);

        ModalityLayout _layout;
        View _overlay, _sheet;

        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Color TitleColor { get => (Color)GetValue(TitleColorProperty); set => SetValue(TitleColorProperty, value); }
        public Color HeaderColor { get => (Color)GetValue(HeaderColorProperty); set => SetValue(HeaderColorProperty, value); }
        public Color ContentColor { get => (Color)GetValue(ContentColorProperty); set => SetValue(ContentColorProperty, value); }
        public DataTemplate SheetContentTemplate { get => (DataTemplate)GetValue(SheetContentTemplateProperty); set => SetValue(SheetContentTemplateProperty, value); }
        public SheetOpeningStrategy SheetOpeningStrategy { get => (SheetOpeningStrategy)GetValue(SheetOpeningStrategyProperty); set => SetValue(SheetOpeningStrategyProperty, value); }
        public string SnapPoints { get => (string)GetValue(SnapPointsProperty); set => SetValue(SnapPointsProperty, value); }
        public ContentAlignment VerticalContentAlignment { get => (ContentAlignment)GetValue(VerticalContentAlignmentProperty); set => SetValue(VerticalContentAlignmentProperty, value); }

        /// <summary>How far the sheet is pulled up, 0 to 1 of the layout's height.</summary>
        public double Position { get; private set; }

        /// <summary>
        /// This stub only records the value in Position and returns a completed task, so nothing on
        /// screen moves, unlike the library, which moves the sheet to that position.
        /// </summary>
        public Task MoveTo(double position)
        {
            Position = position;
            return Task.CompletedTask;
        }

        // A behavior gets no binding context from its element: the sheet takes the layout's.
        protected override void OnAttachedTo(ModalityLayout layout)
        {
            base.OnAttachedTo(layout);
            _layout = layout;
            BindingContext = layout.BindingContext;
            layout.BindingContextChanged += OnLayoutBindingContextChanged;
            Show(IsOpen);
        }

        protected override void OnDetachingFrom(ModalityLayout layout)
        {
            Show(false);
            layout.BindingContextChanged -= OnLayoutBindingContextChanged;
            _layout = null;
            base.OnDetachingFrom(layout);
        }

        void OnLayoutBindingContextChanged(object sender, System.EventArgs e) => BindingContext = _layout.BindingContext;

        void Show(bool open)
        {
            if (_layout == null || open == (_sheet != null))
                return;
            if (!open)
            {
                _layout.Children.Remove(_sheet);
                _layout.Children.Remove(_overlay);
                _sheet = _overlay = null;
                return;
            }
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => IsOpen = false;
            _overlay = new BoxView { StyleId = "ModalityOverlay", Color = Color.Black, Opacity = 0.3, GestureRecognizers = { tap } };
            var header = new Label { BackgroundColor = HeaderColor, TextColor = TitleColor, FontAttributes = FontAttributes.Bold, Padding = new Thickness(16, 8) };
            header.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            var sheet = new StackLayout { BackgroundColor = ContentColor, VerticalOptions = LayoutOptions.End, Children = { header } };
            if (SheetContentTemplate?.CreateContent() is View content)
                sheet.Children.Add(content);
            _sheet = sheet;
            _layout.Children.Add(_overlay);
            _layout.Children.Add(_sheet);
        }
    }
}
