// Stand-in for Xamarin.Essentials.MainThread: work for the UI runs on the app's main thread, the
// Android main looper (stubs/Mono.Android/Looper.cs). Without a main looper the work runs at once.
using System;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => Looper.MainLooper == null || Looper.MyLooper() == Looper.MainLooper;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                new Handler(Looper.MainLooper).Post(action);
        }
    }
}
