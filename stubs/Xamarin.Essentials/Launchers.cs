// Stand-in for Xamarin.Essentials Browser, Share, Email, PhoneDialer and AppActions: what the phone opens
// outside the app prints one line on the text screen (Android.App.Phone.Print). App shortcuts are kept;
// the stand-in-only AppActions.Invoke(id) is the user picking one from the home screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            // The phone's browser takes only an absolute address: a bad one throws as Uri does.
            Phone.Print("[browser] " + new Uri(uri).OriginalString);
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Text { get; set; }
        public string Uri { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Phone.Print("[share] " + request.Text + " " + request.Uri);
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public List<string> To { get; set; } = new List<string>();
    }

    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            Phone.Print("[email] " + string.Join(",", message.To ?? new List<string>()) + " " + message.Subject);
            return Task.CompletedTask;
        }
    }

    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));
            Phone.Print("[dialer] " + number);
        }
    }

    public class AppAction
    {
        public AppAction(string id, string title, string subtitle = null, string icon = null)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
            Title = title ?? throw new ArgumentNullException(nameof(title));
            Subtitle = subtitle;
            Icon = icon;
        }

        public string Id { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string Icon { get; set; }
    }

    public class AppActionEventArgs : EventArgs
    {
        public AppActionEventArgs(AppAction appAction)
        {
            AppAction = appAction;
        }

        public AppAction AppAction { get; }
    }

    public static class AppActions
    {
        static List<AppAction> _actions = new List<AppAction>();

        public static event EventHandler<AppActionEventArgs> OnAppAction;

        public static Task SetAsync(params AppAction[] actions)
        {
            _actions = actions.ToList();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stand-in only: the user picks the app shortcut <paramref name="id"/> on the home screen
        /// (the text screen's `shortcut id`). OnAppAction is raised on the main thread; false when the app
        /// has no such shortcut.
        /// </summary>
        public static bool Invoke(string id)
        {
            var action = _actions.FirstOrDefault(a => a.Id == id);
            if (action != null)
                MainThread.BeginInvokeOnMainThread(() => OnAppAction?.Invoke(null, new AppActionEventArgs(action)));
            return action != null;
        }
    }
}
