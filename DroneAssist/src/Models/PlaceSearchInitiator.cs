/*
 * Lists the three origins a place search can start from: weather, map or AI.
 */
namespace DroneAssist.Models;

public enum PlaceSearchInitiator 
{
    Weather,
    Map,
    AI
}
