// Stand-in for Xamarin.Forms.GoogleMaps.Map: the map view. The camera shows a region; moving it raises
// CameraChanged then CameraIdled on the main thread after the call returns, as the native map does,
// including once when the map is first placed on a page (its initial camera).
// Stand-in-only hooks for the text screen:
//   public void MoveCameraByUser(MapSpan span)  the user pans/zooms the map to that span (`map lat lon km`)
//   public void SendPinClicked(Pin pin)         the user taps a pin
//   Polygon.SendTap()                           the user taps a polygon
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Xamarin.Forms.GoogleMaps
{
    public sealed class UiSettings
    {
        public bool CompassEnabled { get; set; }
        public bool MyLocationButtonEnabled { get; set; }
        public bool RotateGesturesEnabled { get; set; } = true;
        public bool ZoomControlsEnabled { get; set; } = true;
        public bool ZoomGesturesEnabled { get; set; } = true;
    }

    public sealed class PinClickedEventArgs : EventArgs
    {
        public PinClickedEventArgs(Pin pin)
        {
            Pin = pin;
        }

        public Pin Pin { get; }
        public bool Handled { get; set; }
    }

    public sealed class CameraChangedEventArgs : EventArgs
    {
        public CameraChangedEventArgs(CameraPosition position)
        {
            Position = position;
        }

        public CameraPosition Position { get; }
    }

    public sealed class CameraIdledEventArgs : EventArgs
    {
        public CameraIdledEventArgs(CameraPosition position)
        {
            Position = position;
        }

        public CameraPosition Position { get; }
    }

    public class Map : View
    {
        // Where the native map's camera starts before the app moves it.
        static readonly MapSpan InitialSpan = new MapSpan(new Position(41.89, 12.49), 0.35, 0.35);

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(Map),
            propertyChanged: (bindable, oldValue, newValue) => ((Map)bindable).OnItemsSourceChanged((IEnumerable)oldValue, (IEnumerable)newValue));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(Map),
            propertyChanged: (bindable, oldValue, newValue) => ((Map)bindable).CreateItemPins());
        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);
        public static readonly BindableProperty MyLocationEnabledProperty = BindableProperty.Create(nameof(MyLocationEnabled), typeof(bool), typeof(Map), false);

        readonly List<Pin> _itemPins = new List<Pin>();
        bool _shown;

        public Map()
        {
            SetCamera(InitialSpan);
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public MapType MapType { get => (MapType)GetValue(MapTypeProperty); set => SetValue(MapTypeProperty, value); }
        public bool MyLocationEnabled { get => (bool)GetValue(MyLocationEnabledProperty); set => SetValue(MyLocationEnabledProperty, value); }

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();
        public ObservableCollection<Polygon> Polygons { get; } = new ObservableCollection<Polygon>();
        public ObservableCollection<Circle> Circles { get; } = new ObservableCollection<Circle>();
        public UiSettings UiSettings { get; } = new UiSettings();

        /// <summary>The visible area.</summary>
        public MapRegion Region { get; private set; }
        public CameraPosition CameraPosition { get; private set; }

        public event EventHandler<PinClickedEventArgs> PinClicked;
        public event EventHandler<CameraChangedEventArgs> CameraChanged;
        public event EventHandler<CameraIdledEventArgs> CameraIdled;

        public void MoveToRegion(MapSpan mapSpan, bool animate = true)
        {
            SetCamera(mapSpan);
            var position = CameraPosition;
            Device.BeginInvokeOnMainThread(() => RaiseCameraMoved(position));
        }

        /// <summary>Stand-in only: the user pans and zooms the map so that it shows <paramref name="span"/>.</summary>
        public void MoveCameraByUser(MapSpan span) => MoveToRegion(span, false);

        /// <summary>Stand-in only: the user taps <paramref name="pin"/>; unless handled, the map centres on it.</summary>
        public void SendPinClicked(Pin pin)
        {
            var args = new PinClickedEventArgs(pin);
            PinClicked?.Invoke(this, args);
            if (!args.Handled)
                MoveToRegion(new MapSpan(pin.Position, Region.FarLeft.Latitude - Region.NearLeft.Latitude, Region.NearRight.Longitude - Region.NearLeft.Longitude));
        }

        void SetCamera(MapSpan span)
        {
            var center = span.Center;
            double height = span.LatitudeDegrees / 2, width = span.LongitudeDegrees / 2;
            Region = new MapRegion(
                new Position(center.Latitude - height, center.Longitude - width), new Position(center.Latitude - height, center.Longitude + width),
                new Position(center.Latitude + height, center.Longitude - width), new Position(center.Latitude + height, center.Longitude + width));
            // The zoom at which the span's wider side fills the map (256 dp tiles, zoom 0 shows 360 degrees).
            var degrees = Math.Max(span.LongitudeDegrees, span.LatitudeDegrees);
            CameraPosition = new CameraPosition(center, degrees > 0 ? Math.Min(Math.Max(Math.Log(360 / degrees, 2), 0), 21) : 21);
        }

        void RaiseCameraMoved(CameraPosition position)
        {
            CameraChanged?.Invoke(this, new CameraChangedEventArgs(position));
            CameraIdled?.Invoke(this, new CameraIdledEventArgs(position));
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null || _shown)
                return;
            _shown = true;
            var position = CameraPosition;
            Device.BeginInvokeOnMainThread(() => RaiseCameraMoved(position));
        }

        void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= OnItemsChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += OnItemsChanged;
            CreateItemPins();
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => CreateItemPins();

        // Each item of ItemsSource becomes a pin made from ItemTemplate with the item as its BindingContext.
        void CreateItemPins()
        {
            foreach (var pin in _itemPins)
                Pins.Remove(pin);
            _itemPins.Clear();
            if (ItemsSource == null)
                return;
            foreach (var item in ItemsSource.Cast<object>().ToList())
            {
                var pin = item as Pin;
                if (ItemTemplate != null)
                {
                    pin = (Pin)ItemTemplate.CreateContent();
                    pin.BindingContext = item;
                }
                if (pin == null)
                    continue;
                _itemPins.Add(pin);
                Pins.Add(pin);
            }
        }
    }
}
