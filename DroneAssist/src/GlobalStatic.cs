/*
 * Shared static UI values: icon font family names and glyph strings, unit labels, a place-type
 * enum, a forecast day limit, weekday segment titles and two per-type flag maps. The unit label
 * properties re-read PreferencesHelper on every access, so they follow a settings change at once.
 * The culture, the segment list and the flag maps are built once at type initialization and then
 * only change if code mutates them.
 */
using static DroneAssist.Common.Enums;
using DroneAssist.Helpers;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace DroneAssist
{
    public static partial class GlobalStatic
    {
        /// <summary>
        /// The culture is captured once, from the thread that first touches GlobalStatic, so later
        /// culture changes are not reflected here.
        /// </summary>
        public static CultureInfo CurrentCulture = Thread.CurrentThread.CurrentCulture;

        public const string LightIconsFontFamily = "IconsLightFont";
        public const string RegularIconsFontFamily = "IconsRegularFont";
        public const string SolidIconsFontFamily = "IconsSolidFont";
        public const string RobotoCondensedFontFamily = "RobotoCondensedFont";
        public const string ConditionsIcon = "\xf763";
        public const string ForecastIcon = "\xf777";
        public const string MapIcon = "\xf5a0";
        public const string SettingsIcon = "\xf013";
        public const string WindIcon = "\xf72e";
        public const string LocationArrowIcon = "\xf124";
        public const string LocationCurrentIcon = "\xf124";

        public const string ArrowUpIcon = "\xf30c";
        public const string ArrowDownIcon = "\xf309";

        public const string CrossInCircleIcon = "\xf057";
        public const string CrossIcon = "\xF00D";
        public const string FilterIcon = "\xf0b0";
        public const string LayerIcon = "\xf5fd";
        public const string ChevronDown = "\xf078";

        public const string ShopIcon = "\xf290";
        public const string ToolsIcon = "\xf7d9";

        public const string EditIcon = "\xf040";
        public const string PlusIcon = "\xf067";

        /// <summary>
        /// The saved speed unit is mapped to its localized label; any value other than the three
        /// handled ones falls back to the km/h label.
        /// </summary>
        public static string SpeedUnitName
        {
            get
            {
                if (PreferencesHelper.SpeedUnits == SpeedUnits.KmInHours)
                {
                    return Resources.Localization.LocalizeResource.KmPerHour;
                }
                else if (PreferencesHelper.SpeedUnits == SpeedUnits.MilesInHour)
                {
                    return Resources.Localization.LocalizeResource.MilePerHour;
                }
                else if (PreferencesHelper.SpeedUnits == SpeedUnits.MetersInSeconds)
                {
                    return Resources.Localization.LocalizeResource.MetersPerSecond;
                }
                return Resources.Localization.LocalizeResource.KmPerHour;
            }
        }

        /// <summary>
        /// Meters and Feet return short fixed labels that are not localized; any other value falls
        /// back to the localized meters label.
        /// </summary>
        public static string HeightUnitName
        {
            get
            {
                if (PreferencesHelper.SelectedHeightUnits == HeightUnits.Meters)
                {
                    return "m.";
                }
                else if (PreferencesHelper.SelectedHeightUnits == HeightUnits.Feet)
                {
                    return "f.";
                }
                return Resources.Localization.LocalizeResource.MetersUnit;
            }
        }

        /// <summary>
        /// Members take implicit values from 0 (Common) to 14 (Hospitals) in declaration order, so
        /// inserting a member shifts the values of the members after it.
        /// </summary>
        public enum PlaceTypes
        {
            Common,
            Airport,
            Helipad,
            RestrictedZone,
            Jammer,
            ServiceCenter,
            ControlledAirspace,
            SpecialUseAirspace,
            TemporaryFlightRestrictions,
            Wildfires,
            Parks,
            PowerPlants,
            Prisons,
            Schools,
            Hospitals,
        }

        /// <summary>
        /// This is a static field rather than a const, so it can be changed at run time; it starts
        /// at 5.
        /// </summary>
        public static int MaxNumberOfForecastDays = 5;

        /// <summary>
        /// Index 0 is the Now segment, followed by Monday through Sunday at indexes 1 to 7. The
        /// strings are read from resources once, in the culture active at type initialization.
        /// </summary>
        public static List<string> AllWeekDaysSegments =
            new List<string>()
            {
                Resources.Localization.LocalizeResource.NowText,
                Resources.Localization.LocalizeResource.MonText,
                Resources.Localization.LocalizeResource.TueText,
                Resources.Localization.LocalizeResource.WedText,
                Resources.Localization.LocalizeResource.ThuText,
                Resources.Localization.LocalizeResource.FriText,
                Resources.Localization.LocalizeResource.SatText,
                Resources.Localization.LocalizeResource.SundayText
            };

        /// <summary>
        /// Only the six general place types are present, all starting true; reading any other
        /// PlaceTypes key with the indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<PlaceTypes, bool> MapMarkIsFiltered = new Dictionary<PlaceTypes, bool>()
        {
             {PlaceTypes.Common, true },
             {PlaceTypes.Airport, true },
             {PlaceTypes.Helipad, true },
             {PlaceTypes.RestrictedZone, true },
             {PlaceTypes.Jammer, true },
             {PlaceTypes.ServiceCenter, true }
        };

        /// <summary>
        /// Eleven types are present: Airport and Helipad start true and the other nine start false.
        /// Common, RestrictedZone, Jammer and ServiceCenter are absent, so the indexer throws for
        /// them.
        /// </summary>
        public static Dictionary<PlaceTypes, bool> AirMapMarkIsFiltered = new Dictionary<PlaceTypes, bool>()
        {
             {PlaceTypes.Airport, true },
             {PlaceTypes.Helipad, true },
             {PlaceTypes.ControlledAirspace, false },
             {PlaceTypes.SpecialUseAirspace, false },
             {PlaceTypes.TemporaryFlightRestrictions, false },
             {PlaceTypes.Hospitals, false },
             {PlaceTypes.Wildfires, false },
             {PlaceTypes.Parks, false },
             {PlaceTypes.Schools, false },
             {PlaceTypes.Prisons, false },
             {PlaceTypes.PowerPlants, false }
        };
    }
}
