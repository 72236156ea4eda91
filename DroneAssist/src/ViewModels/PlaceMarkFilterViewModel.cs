/*
 * Builds the list of five place-type filter toggles shown to the user. Each item takes its
 * starting state from GlobalStatic.MapMarkIsFiltered, its icon from an embedded resource and its
 * text from the localized resources. The icons follow the same "<assembly
 * name>.Resources.Icons.<Type>.png" naming that MapViewModel parses into PlaceTypes. FilterItem is
 * the same type MapViewModel handles in its "ToggleFilterItem" subscription.
 */
using System.Collections.ObjectModel;
using System.Reflection;
using DroneAssist.Common;
using DroneAssist.Helpers;
using DroneAssist.Models;
using DroneAssist.Resources.Localization;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DroneAssist.ViewModels
{
    public class PlaceMarkFilterViewModel : BaseViewModel
    {
        private ObservableCollection<FilterItem> _placeMarkFilterItems;

        public ObservableCollection<FilterItem> PlaceMarkFilterItems
        {
            get => _placeMarkFilterItems;
            set => SetProperty(ref _placeMarkFilterItems, value);
        }

        /// <summary>
        /// The items are built once, so their IsToggled values reflect MapMarkIsFiltered at
        /// construction time, not later changes to it.
        /// </summary>
        public PlaceMarkFilterViewModel()
        {
            var assembly = typeof(PlaceMarkFilterViewModel).GetTypeInfo().Assembly;
            var resource = $"{assembly.GetName().Name}.Resources.Icons";

            PlaceMarkFilterItems = new ObservableCollection<FilterItem>()
            {
                new FilterItem()
                {
                    // Id is the key MapViewModel compares with each pin's Tag and with
                    // PlaceTypes.RestrictedZone when a toggle changes.
                    Id = GlobalStatic.PlaceTypes.Airport,
                    IsToggled = GlobalStatic.MapMarkIsFiltered[GlobalStatic.PlaceTypes.Airport],
                    Icon = ImageSource.FromResource($"{resource}.Airport.png"),
                    Description = LocalizeResource.AirportText
                },

                new FilterItem()
                {
                    Id = GlobalStatic.PlaceTypes.Helipad,
                    IsToggled = GlobalStatic.MapMarkIsFiltered[GlobalStatic.PlaceTypes.Helipad],
                    Icon = ImageSource.FromResource($"{resource}.Helipad.png"),
                    Description = LocalizeResource.HelipadText
                },

                new FilterItem()
                {
                    Id = GlobalStatic.PlaceTypes.Jammer,
                    IsToggled = GlobalStatic.MapMarkIsFiltered[GlobalStatic.PlaceTypes.Jammer],
                    Icon = ImageSource.FromResource($"{resource}.Jammer.png"),
                    Description = LocalizeResource.JammerText
                },

                new FilterItem()
                {
                    Id = GlobalStatic.PlaceTypes.RestrictedZone,
                    IsToggled = GlobalStatic.MapMarkIsFiltered[GlobalStatic.PlaceTypes.RestrictedZone],
                    Icon = ImageSource.FromResource($"{resource}.RestrictedZone.png"),
                    Description = LocalizeResource.RestrictedZoneText
                },

                new FilterItem()
                {
                    Id = GlobalStatic.PlaceTypes.ServiceCenter,
                    IsToggled = GlobalStatic.MapMarkIsFiltered[GlobalStatic.PlaceTypes.ServiceCenter],
                    Icon = ImageSource.FromResource($"{resource}.ServiceCenter.png"),
                    Description = LocalizeResource.ServiceCenterText
                },
            };
        }
    }
}
