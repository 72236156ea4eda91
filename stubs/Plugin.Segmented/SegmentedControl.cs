// Stand-in for Plugin.Segmented.Control: a row of segments of which one is selected. The segments
// are its Children, or are made from ItemsSource (one per item's text). There is no renderer here;
// the text screen selects a segment by setting SelectedSegment.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Plugin.Segmented.Control
{
    public class SegmentedControlOption : Element
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SegmentedControlOption));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }

    public class SegmentSelectEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    [ContentProperty(nameof(Children))]
    public class SegmentedControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SegmentedControl),
                propertyChanged: (bindable, oldValue, newValue) => ((SegmentedControl)bindable).OnItemsSourceChanged(oldValue, newValue));

        /// <summary>
        /// In this stub a segment is selected only by setting SelectedSegment, and the change
        /// handler then raises OnSegmentSelected with the new index. Because Xamarin.Forms calls
        /// propertyChanged only when the value really changes, setting the current index again
        /// raises nothing. Nothing checks the index against the number of Children.
        /// </summary>
        public static readonly BindableProperty SelectedSegmentProperty =
            BindableProperty.Create(nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((SegmentedControl)bindable).OnSegmentSelected?.Invoke(bindable, new SegmentSelectEventArgs { NewValue = (int)newValue }));

        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(SegmentedControl), Color.Blue);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SegmentedControl), Color.Default);

        public static readonly BindableProperty SelectedTextColorProperty =
            BindableProperty.Create(nameof(SelectedTextColor), typeof(Color), typeof(SegmentedControl), Color.White);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SegmentedControl), -1d);

        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(SegmentedControl), 1d);

        public event EventHandler<SegmentSelectEventArgs> OnSegmentSelected;

        public IList<SegmentedControlOption> Children { get; } = new List<SegmentedControlOption>();

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int SelectedSegment
        {
            get => (int)GetValue(SelectedSegmentProperty);
            set => SetValue(SelectedSegmentProperty, value);
        }

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color SelectedTextColor
        {
            get => (Color)GetValue(SelectedTextColorProperty);
            set => SetValue(SelectedTextColorProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public double BorderWidth
        {
            get => (double)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }

        void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= OnItemsChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += OnItemsChanged;
            OnItemsChanged(this, null);
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Children.Clear();
            foreach (var item in (ItemsSource ?? Enumerable.Empty<object>()).Cast<object>())
                Children.Add(new SegmentedControlOption { Text = item?.ToString() });
        }
    }
}
