/*
 * Declares a single parameterless RequestAppTracking call with no result.
 */
namespace DroneAssist.Services;

public interface ITrackingService
{
    void RequestAppTracking();
}
