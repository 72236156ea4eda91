/*
 * Holds one compile-time flag, IsActivePremium, set to true.
 */
namespace DroneAssist
{
    public class DebugConsts
    {
        public const bool IsActivePremium = true;
    }
}
