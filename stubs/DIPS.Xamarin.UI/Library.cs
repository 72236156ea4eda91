// Stand-in for DIPS.Xamarin.UI.Library and the package's XAML namespace "http://dips.xamarin.ui.com".
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://dips.xamarin.ui.com", "DIPS.Xamarin.UI.Controls.Modality")]
[assembly: XmlnsDefinition("http://dips.xamarin.ui.com", "DIPS.Xamarin.UI.Controls.Sheet")]

namespace DIPS.Xamarin.UI
{
    public static class Library
    {
        /// <summary>Nothing to set up: the stand-in's controls need no platform renderers.</summary>
        public static void Initialize()
        {
        }
    }
}

// The app imports this namespace and uses nothing of it; a namespace exists only with a type in it.
namespace DIPS.Xamarin.UI.Events
{
    internal static class Namespace
    {
    }
}
