/*
 * Declares a Xamarin.Forms.GoogleMaps Map subtype that adds no members of its own.
 */
using Xamarin.Forms.GoogleMaps;

namespace DroneAssist.CustomControls
{
    public class CustomGoogleMap : Map
    {
    }
}
