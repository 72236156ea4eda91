/*
 * Turns one DJI area from the geo-areas answer into the read-only values that the map's sheet
 * binds to. The area type picks the airport or the common label. The level picks a legend title
 * through LevelTitle. The text fields are copied as they come, and each optional row has an
 * Is…Exist flag that is true only for a non-empty string, so the view can hide blank rows.
 */
using DroneAssist.Models.DJI;
using DroneAssist.Resources.Localization;

namespace DroneAssist.Models
{
    /// <summary>
    /// What the map's sheet shows of a tapped DJI area.
    /// </summary>
    public class AreaDescriptionModel
    {
        public AreaDescriptionModel(Area area)
        {
            Title = area.Name;
            // Only type 1 counts as an airport; every other type value, including 0 and unknown
            // codes, gets the common label.
            AreaTypeText = area.Type == 1 ? LocalizeResource.AirportText : LocalizeResource.AreaCommonType;
            ShortDescription = LevelTitle(area.Level);
            FAAId = area.FaaId;
            IATA = area.Iata;
            Description = area.Description;
            Phone = area.Phone;
            Url = area.Url;
            Lat = area.Lat;
            // The JSON key is lng, and here it becomes Lon.
            Lon = area.Lng;
        }

        public string Title { get; }
        public string AreaTypeText { get; }
        public string ShortDescription { get; }
        public string FAAId { get; }
        /// <summary>
        /// Null and "" both give false, so a missing FAA id hides its row.
        /// </summary>
        public bool IsFaaIdExist => !string.IsNullOrEmpty(FAAId);
        public string IATA { get; }
        public bool IsIATA => !string.IsNullOrEmpty(IATA);
        public string Description { get; }
        public bool IsDescriptionExist => !string.IsNullOrEmpty(Description);
        public string Phone { get; }
        public bool IsPhoneExist => !string.IsNullOrEmpty(Phone);
        public string Url { get; }
        public bool IsUrlExist => !string.IsNullOrEmpty(Url);
        public double Lat { get; }
        public double Lon { get; }

        /// <summary>
        /// The legend's zone name of a DJI level.
        /// </summary>
        private static string LevelTitle(int level)
        {
            switch (level)
            {
                case 0: return LocalizeResource.WarningZonesTitle;
                case 1: return LocalizeResource.AuthorizationZonesTitle;
                case 2: return LocalizeResource.RestrictedZonesTitle;
                case 3: return LocalizeResource.EnhancedWarningZonesTitle;
                case 6: return LocalizeResource.AltitudeZonesTitle;
                case 7: return LocalizeResource.RegulatoryRestrictedZonesTitle;
                case 8: return LocalizeResource.RecommendedZonesTitle;
                // Levels 4 and 5, negatives and any unlisted code give an empty string rather than
                // throwing, so the short description comes out blank.
                default: return "";
            }
        }
    }
}
