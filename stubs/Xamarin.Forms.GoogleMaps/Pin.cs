// Stand-in for Xamarin.Forms.GoogleMaps Pin, Polygon, Circle, BitmapDescriptor(Factory) and their enums:
// what the app draws on the map. Polygon.SendTap() is the stand-in's hook for the user tapping a polygon.
using System;
using System.Collections.Generic;
using System.IO;

namespace Xamarin.Forms.GoogleMaps
{
    public enum PinType
    {
        Generic,
        Place,
        SavedPin,
        SearchResult
    }

    public enum MapType
    {
        Street,
        Satellite,
        Hybrid,
        Terrain,
        None
    }

    /// <summary>
    /// This stub's descriptor holds only an id and a stream. The library's descriptor also has a
    /// kind, and it can come from a bundled resource, a file path or a view; the factory here makes
    /// one only from a stream.
    /// </summary>
    public sealed class BitmapDescriptor
    {
        internal BitmapDescriptor(string id, Stream stream)
        {
            Id = id;
            Stream = stream;
        }

        public string Id { get; }
        public Stream Stream { get; }
    }

    public static class BitmapDescriptorFactory
    {
        // The native map decodes the stream once per id when it draws the marker.
        public static BitmapDescriptor FromStream(Stream stream, string id = null) => new BitmapDescriptor(id, stream);
    }

    public class Pin : BindableObject
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin));
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin));
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));
        public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(BitmapDescriptor), typeof(Pin));
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(Pin), true);
        public static readonly BindableProperty ZIndexProperty = BindableProperty.Create(nameof(ZIndex), typeof(int), typeof(Pin), 0);

        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public string Address { get => (string)GetValue(AddressProperty); set => SetValue(AddressProperty, value); }
        public Position Position { get => (Position)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public PinType Type { get => (PinType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }
        public BitmapDescriptor Icon { get => (BitmapDescriptor)GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public int ZIndex { get => (int)GetValue(ZIndexProperty); set => SetValue(ZIndexProperty, value); }
        public object Tag { get; set; }
    }

    public class Polygon
    {
        public IList<Position> Positions { get; } = new List<Position>();
        public Color StrokeColor { get; set; } = Color.Blue;
        public float StrokeWidth { get; set; } = 1f;
        public Color FillColor { get; set; } = Color.Blue;
        public bool IsClickable { get; set; }
        public object Tag { get; set; }

        public event EventHandler Clicked;

        /// <summary>Stand-in only: the user taps this polygon on the map; a clickable one raises Clicked.</summary>
        public void SendTap()
        {
            if (IsClickable)
                Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Circle
    {
        public Position Center { get; set; }
        public Distance Radius { get; set; }
        public Color StrokeColor { get; set; } = Color.Blue;
        public float StrokeWidth { get; set; } = 1f;
        public Color FillColor { get; set; } = Color.Blue;
        public bool IsClickable { get; set; }
    }
}
