using System;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.Json;
using Xunit;

// Sessions set process-wide environment variables (DEVICE_DATA): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DroneAssist.Tests
{
    /// <summary>
    /// Starts the app as stubs/start does (the launcher's Boot), each session in its own load context so
    /// its statics are fresh; only Plugin.InAppBilling is shared with the tests (CrossInAppBilling.Current).
    /// The returned function runs one text-screen command and returns what the screen printed.
    /// </summary>
    public static class AppSession
    {
        /// <summary>The app's resource text of that name, as the en-US screen shows it.</summary>
        public static string Text(string name) =>
            new System.Resources.ResourceManager("DroneAssist.Resources.Localization.LocalizeResource", typeof(App).Assembly).GetString(name, new CultureInfo("en-US"));

        // Nothing a test runs may reach past this machine: without tests/run's web stand-in as the proxy,
        // every web call goes to a closed local port and fails.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepTheWebLocal()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("HTTPS_PROXY")))
                System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy("http://127.0.0.1:9");
        }

        /// <summary>
        /// The JSON answer of the web (tests/run's web stand-in, through HTTPS_PROXY) to a GET of that URL, or
        /// to a POST with no body, as the app asks.
        /// </summary>
        public static JsonElement WebAnswer(string url, bool post = false)
        {
            using var client = new HttpClient();
            var response = post ? client.PostAsync(url, null).Result : client.GetAsync(url).Result;
            return JsonDocument.Parse(response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result).RootElement;
        }

        public static string NewDeviceData() => Directory.CreateTempSubdirectory("droneassist-device-").FullName;

        public static Func<string, string> Start(string deviceData = null)
        {
            Environment.SetEnvironmentVariable("DEVICE_DATA", deviceData ?? NewDeviceData());
            var launcher = new SessionContext().LoadFromAssemblyName(new AssemblyName("Launcher"));
            return (Func<string, string>)launcher.GetType("Launcher.Program").GetMethod("Boot").Invoke(null, null);
        }

        sealed class SessionContext : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return name.Name == "Plugin.InAppBilling" || !File.Exists(path) ? null : LoadFromAssemblyPath(path);
            }
        }
    }
}
