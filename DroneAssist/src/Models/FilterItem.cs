using Xamarin.Forms;

namespace DroneAssist.Models
{
    /// <summary>
    /// One place type of the map filter and whether its marks are shown.
    /// </summary>
    public class FilterItem
    {
        public GlobalStatic.PlaceTypes Id { get; set; }
        public bool IsToggled { get; set; }
        public ImageSource Icon { get; set; }
        public string Description { get; set; }
    }
}
