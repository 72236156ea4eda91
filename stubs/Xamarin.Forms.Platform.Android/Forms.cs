// Stand-in for Xamarin.Forms.Forms (Forms.Init) of the Forms Android platform: the platform services
// (main thread = Android.OS.Looper.MainLooper, timers, ticker), the device info, the system resources
// and the registration of the [assembly: ExportRenderer] attributes.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            // The activity and bundle go unused and the idiom is always Phone here; the platform's
            // Init keeps the activity as the Forms context and picks Phone or Tablet from the
            // screen's smallest width.
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            static Handler Main => new Handler(Looper.MainLooper);

            public bool IsInvokeRequired => Looper.MyLooper() != Looper.MainLooper;
            /// <summary>
            /// This is always Light here, whereas the platform reads the system's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => Main.Post(action);
            public Ticker CreateTicker() => new LooperTicker();

            // Assemblies that can hold Forms attributes (renderers, dependencies).
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.GetName().Name == "Xamarin.Forms.Core" || assembly.GetReferencedAssemblies().Any(name => name.Name == "Xamarin.Forms.Core")).ToArray();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new System.Net.Http.HttpClient().GetStreamAsync(uri);

            public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();

            /// <summary>
            /// This prints the link instead of starting a view intent as the platform does.
            /// </summary>
            public void OpenUriAction(Uri uri) => Android.App.Phone.Print("[browser] " + uri);

            public void QuitApplication()
            {
            }

            /// <summary>
            /// This gives an empty size request here, whereas the platform measures the element's
            /// native view.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Main.PostDelayed(() =>
                {
                    if (callback())
                        StartTimer(interval, callback);
                }, (long)interval.TotalMilliseconds);
            }
        }

        // The app's private storage (image cache and the like): a folder "store" under DEVICE_DATA.
        sealed class AppStorage : IIsolatedStorageFile
        {
            static string Root
            {
                get
                {
                    var data = Environment.GetEnvironmentVariable("DEVICE_DATA");
                    if (string.IsNullOrEmpty(data))
                        data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".droneassist-device");
                    return Directory.CreateDirectory(Path.Combine(data, "store")).FullName;
                }
            }

            static string Full(string path) => Path.Combine(Root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
        }

        sealed class LooperTicker : Ticker
        {
            Timer _timer;

            /// <summary>
            /// This is a fixed 16 ms thread timer that posts to the main looper, whereas the
            /// platform's ticker is driven by an animator once per frame.
            /// </summary>
            protected override void EnableTimer() =>
                _timer = new Timer(_ => new Handler(Looper.MainLooper).Post(() => SendSignals(-1)), null, 16, 16);

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        // A phone of 1080 x 2340 pixels at 2.625 pixels per unit.
        sealed class PhoneInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 2340);
            public override Size ScaledScreenSize => new Size(1080 / ScalingFactor, 2340 / ScalingFactor);
            public override double ScalingFactor => 2.625;
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                var resources = new ResourceDictionary();
                foreach (var (key, size) in new[] { (Device.Styles.TitleStyleKey, 24d), (Device.Styles.SubtitleStyleKey, 16d), (Device.Styles.BodyStyleKey, 14d),
                    (Device.Styles.ListItemTextStyleKey, 16d), (Device.Styles.ListItemDetailTextStyleKey, 14d), (Device.Styles.CaptionStyleKey, 12d) })
                    resources[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
                return resources;
            }
        }
    }
}
