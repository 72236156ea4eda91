/*
 * Groups string message keys for settings, request completion, purchases, checklist selection and
 * satellite settings. Each value equals its constant's name, except UpdatePurchaseMessage, whose
 * value drops the Message suffix.
 */
namespace DroneAssist
{
    public class MessageConsts
    {
        public const string SettingsUpdate = "SettingsUpdate";
        public const string RequestComplete = "RequestComplete";
        public const string UpdatePurchaseMessage = "UpdatePurchase";
        public const string ChecklistItemUpdateSelected = "ChecklistItemUpdateSelected";
        public const string UpdateSatelliteSettings = "UpdateSatelliteSettings";
    }
}
