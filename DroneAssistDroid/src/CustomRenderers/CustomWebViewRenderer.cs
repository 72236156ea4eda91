/*
 * Replaces the Android renderer for every Xamarin.Forms WebView and sets the native view's layer
 * type: a hardware layer on Android 4.4 (KitKat, API 19) and later, and a software layer below
 * that.
 */
using Android.Content;
using DroneAssist.Droid.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(WebView), typeof(CustomWebViewRenderer))]

namespace DroneAssist.Droid.CustomRenderers
{
    public class CustomWebViewRenderer : WebViewRenderer
    {
        
        public CustomWebViewRenderer(Context context): base(context)
        {
            
        }
        
        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            // The layer type is set only when a native WebView exists.
            if (Control != null)
            {
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat)
                {
                    Control.SetLayerType(Android.Views.LayerType.Hardware, null);
                }
                else
                {
                    Control.SetLayerType(Android.Views.LayerType.Software, null);
                }
            }
        }
        
    }
}
