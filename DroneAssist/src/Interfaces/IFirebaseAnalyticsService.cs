/*
 * Declares event tracking by name, optionally with one named parameter value.
 */
namespace DroneAssist.Interfaces;

public interface IFirebaseAnalyticsService
{
    void TrackEvent(string eventName);
    void TrackEvent(string eventName, string paramName, object value);
}
