// Stand-in for the Android views the head touches: Android.Views.View (layer type), Android.Widget.TextView
// (text, auto-size), Android.Webkit.WebView, Android.Graphics.Paint, Android.Util.ComplexUnitType,
// AndroidX.Core.Widget.TextViewCompat, Android.OS.Build and Android.Runtime.ResourceIdManager.
// ToString tells what was set on a view: the text screen shows it beside the element.
namespace Android.Views
{
    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2
    }

    public class View
    {
        public int Id { get; set; }
        public LayerType LayerType { get; private set; }

        public void SetLayerType(LayerType layerType, Android.Graphics.Paint paint) => LayerType = layerType;

        public override string ToString() => LayerType == LayerType.None ? "" : "layer " + LayerType.ToString().ToLowerInvariant();
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        string _autoSize;

        public string Text { get; set; }

        public void SetAutoSizeTextTypeUniformWithConfiguration(int autoSizeMinTextSize, int autoSizeMaxTextSize, int autoSizeStepGranularity, int unit) =>
            _autoSize = $"auto-size {autoSizeMinTextSize}..{autoSizeMaxTextSize} step {autoSizeStepGranularity} {(Android.Util.ComplexUnitType)unit}".ToLowerInvariant();

        public override string ToString() => string.Join(", ", new[] { base.ToString(), _autoSize }).Trim(',', ' ');
    }
}

namespace Android.Webkit
{
    public class WebView : Android.Views.View
    {
    }
}

namespace Android.Graphics
{
    public class Paint
    {
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5
    }
}

namespace AndroidX.Core.Widget
{
    public static class TextViewCompat
    {
        public static void SetAutoSizeTextTypeUniformWithConfiguration(Android.Widget.TextView textView, int autoSizeMinTextSize, int autoSizeMaxTextSize, int autoSizeStepGranularity, int unit) =>
            textView.SetAutoSizeTextTypeUniformWithConfiguration(autoSizeMinTextSize, autoSizeMaxTextSize, autoSizeStepGranularity, unit);
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Kitkat = 19,
        O = 26,
        Tiramisu = 33
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The phone runs Android 13.</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Ids keep the values the designers give them: nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
