/*
 * Wraps a C# delegate in a Java peer passed as an IResultCallback, forwarding each
 * string-and-exception result to it.
 */
using Android.Runtime;
using Com.Quadatro.Utils;

namespace Xamarin.Quadatro.Android
{
    public class ResultCallback : Java.Lang.Object, IResultCallback
    {
        private readonly System.Action<string, global::Java.Lang.Exception> _callback;


        public ResultCallback(System.Action<string, global::Java.Lang.Exception> callback)
        {
            _callback = callback;
        }

        public void OnResult(string result, global::Java.Lang.Exception error)
        {
            // A null delegate makes calls do nothing.
            _callback?.Invoke(result, error);
        }

        public void OnResult(global::Java.Lang.Object result)
        {
        }
    }
}
