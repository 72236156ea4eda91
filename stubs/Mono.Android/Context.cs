// Stand-in for Android.Content.Context, Android.App.Application and Android.OS.Bundle: the app's
// context and the saved-state bundle, as far as the app's code uses them.
using System.Collections.Generic;

namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        /// <summary>The application context; the launcher sets it when it starts the app.</summary>
        public static Android.Content.Context Context { get; set; }
    }

    /// <summary>
    /// Stand-in only: the phone outside the app. What another app would open (browser, mail, share
    /// sheet, dialer, store) prints one line on the text screen through Print.
    /// </summary>
    public static class Phone
    {
        public static System.Action<string> Output { get; set; } = line => System.Console.Out.WriteLine(line);

        public static void Print(string line) => Output(line);
    }
}

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public void PutString(string key, string value) => _strings[key] = value;

        public string GetString(string key) => _strings.TryGetValue(key, out var value) ? value : null;

        public override string ToString() => string.Join(" ", System.Linq.Enumerable.Select(_strings, pair => pair.Key + "=" + pair.Value));
    }
}
