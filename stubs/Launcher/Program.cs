// Stand-in for the phone's launcher and for Android starting the app: loads the head (DroneAssistDroid,
// from this program's folder), prepares the main looper thread, starts the activity marked
// [Activity(MainLauncher = true)] and hands the text screen its commands: one per line on stdin, the
// screen on stdout; the app's own Console output goes to stderr, as logcat.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using Android.App;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Launcher
{
    public static class Program
    {
        public static void Main()
        {
            var screen = Console.Out;
            Console.SetOut(Console.Error);
            var run = Boot();
            screen.Write(run("screen"));
            for (string line; (line = Console.In.ReadLine()) != null && line.Trim() != "quit";)
            {
                screen.Write(run(line));
                screen.Flush();
            }
        }

        /// <summary>Starts the app; the function runs one text-screen command and returns what the screen printed.</summary>
        public static Func<string, string> Boot()
        {
            var head = AssemblyLoadContext.GetLoadContext(typeof(Program).Assembly).LoadFromAssemblyName(new AssemblyName("DroneAssistDroid"));
            var launcherActivity = head.GetTypes().First(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

            int requests = 0;
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                    {
                        if (e.Key.EndsWith(".Start"))
                            Interlocked.Increment(ref requests);
                        else if (e.Key.EndsWith(".Stop"))
                            Interlocked.Decrement(ref requests);
                    }), name => name.StartsWith("System.Net.Http.HttpRequestOut"));
            }));
            // Busy while a request is out or work is queued for the thread pool (a reply's continuation waits
            // there, for a while when the pool is short of threads).
            TextScreen.NetworkBusy = () => Volatile.Read(ref requests) > 0 || ThreadPool.PendingWorkItemCount > 0;
            // The phone's language is en-US whatever this machine's locale: ru-RU changes what the app unlocks.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
            TextScreen.Start();

            using (var prepared = new ManualResetEventSlim())
            {
                new Thread(() =>
                {
                    Looper.PrepareMainLooper();
                    prepared.Set();
                    Looper.Loop();
                }) { IsBackground = true, Name = "main" }.Start();
                prepared.Wait();
            }
            Application.Context = new Application();
            new Handler(Looper.MainLooper).Post(() => Android.App.Activity.Launch(launcherActivity));
            return TextScreen.Run;
        }

        sealed class Observer<T> : IObserver<T>
        {
            readonly Action<T> _next;

            public Observer(Action<T> next)
            {
                _next = next;
            }

            public void OnNext(T value) => _next(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }
    }
}
