/*
 * Makes AutoFitLabel text on Android shrink or grow to fit its view by turning on uniform
 * auto-sizing on the native TextView once the renderer has a control.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Widget;
using DroneAssist.CustomControls;
using DroneAssist.Droid.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(AutoFitLabel), typeof(AutoFitLabelRenderer))]

namespace DroneAssist.Droid.CustomRenderers
{
    class AutoFitLabelRenderer : LabelRenderer
    {
        public AutoFitLabelRenderer(Context context) : base(context)
        {
        }
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            int sizeStep = 1;
            // All three values are read in sp because of the unit passed below, so text sizes
            // range from 1 to 100 sp in steps of 1 sp.
            int maxSizePix = 100;
            if (Control != null)
            {
                // Android 8.0 (API 26) and later have auto-sizing on TextView itself. Older
                // versions get it through the AndroidX TextViewCompat helper with the same
                // arguments.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    Control.SetAutoSizeTextTypeUniformWithConfiguration(sizeStep, maxSizePix, sizeStep, (int)ComplexUnitType.Sp);
                }
                else
                {
                    TextViewCompat.SetAutoSizeTextTypeUniformWithConfiguration(Control, sizeStep, maxSizePix, sizeStep, (int)ComplexUnitType.Sp);
                }
            }
        }
    }
}
