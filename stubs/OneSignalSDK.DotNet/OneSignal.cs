// Stand-in for OneSignalSDK.DotNet: push notifications. The phone grants the permission; the text
// screen's `notify key=value` stands in for the user tapping a notification (Notifications.Click); a
// bare `notify` is one that carries no data (AdditionalData null).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OneSignalSDK.DotNet.Core.Notifications;

namespace OneSignalSDK.DotNet
{
    public static class OneSignal
    {
        public static string AppId { get; private set; }

        public static NotificationsManager Notifications { get; } = new NotificationsManager();

        public static void Initialize(string appId) => AppId = appId;
    }
}

namespace OneSignalSDK.DotNet.Core.Notifications
{
    public class Notification
    {
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class NotificationClickedEventArgs : EventArgs
    {
        public Notification Notification { get; set; }
    }

    public class NotificationsManager
    {
        public event EventHandler<NotificationClickedEventArgs> Clicked;

        public Task<bool> RequestPermissionAsync(bool fallbackToSettings) => Task.FromResult(true);

        /// <summary>Stand-in only: the user taps a notification carrying this data.</summary>
        public void Click(IDictionary<string, object> additionalData) =>
            Clicked?.Invoke(this, new NotificationClickedEventArgs { Notification = new Notification { AdditionalData = additionalData } });
    }
}
