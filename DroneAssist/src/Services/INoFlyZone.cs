/*
 * Declares an async lookup of Area zones around a latitude and longitude.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DroneAssist.Models.DJI;

namespace DroneAssist.Services;

public interface INoFlyZone
{
    Task<List<Area>> GetZones(double lat, double lon);
}
