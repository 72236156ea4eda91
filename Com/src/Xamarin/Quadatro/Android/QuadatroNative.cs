/*
 * Forwards activation to the Java Quadatro class with the app context and turns its callback-based
 * paywall call into a Task; the other paywall methods return already-faulted tasks.
 */
using Com.Quadatro;
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Java.Lang;
using Java.Util;
using Object = Java.Lang.Object;
using Com.Quadatro.Utils;
using Xamarin.Essentials;
using Xamarin.Quadatro.Core;
using Xamarin.Quadatro.Core.Models;
using Xamarin.Forms.Internals;
using Xamarin.Quadatro.Core.Models.Events;

namespace Xamarin.Quadatro.Android
{
    public class QuadatroNative : ICrossQuadatro
    {
        /// <summary>
        /// Shared instance, created when the type is first used.
        /// </summary>
        public static QuadatroNative Instance = new QuadatroNative();

        public void Activate(string apiKey)
        {
            global::Com.Quadatro.Quadatro.Activate(Platform.AppContext, apiKey);
        }

        public void Activate(string apiKey, string userId, bool observerMode = false)
        {
            // userId is passed after observerMode, the reverse of this method's own parameter
            // order.
            global::Com.Quadatro.Quadatro.Activate(Platform.AppContext, apiKey, observerMode, userId);
        }

        /// <summary>
        /// Static, unlike the other members, so it is called on the type rather than on Instance.
        /// </summary>
        public static Task<string> GetPaywallAsync(string id)
        {
            System.Console.WriteLine("Quadatro GetPaywallAsync");

            var tcs = new TaskCompletionSource<string>();
            // Completes the task from the Java callback: an error faults it with a
            // System.Exception carrying only the Java message; otherwise the result string becomes
            // its value.
            global::Com.Quadatro.Quadatro.GetPaywall(id, new ResultCallback((result, error) =>
            {
                if(error != null)
                {
                    System.Console.WriteLine("Quadatro GetPaywallAsync ERROR");
                    // TrySet methods are used so that a second callback invocation is ignored
                    // instead of throwing.
                    tcs.TrySetException(new System.Exception(error.Message));
                } 
                else
                {
                    System.Console.WriteLine("Quadatro GetPaywallAsync SUCCESS");
                    tcs.TrySetResult(result);
                }
            }));

            // Returned before the callback runs; if Java never calls back, the task never
            // completes.
            return tcs.Task;
        }

        public Task<QuadatroPaywallModel[]> GetPaywallsAsync(string id)
        {
            // Faulted at once with NotSupportedException; GetProductsAsync and LogShowPaywallAsync
            // behave the same way.
            return Task.FromException<QuadatroPaywallModel[]>(new System.NotSupportedException());
        }

        public Task<QuadatroPaywallModel[]> GetProductsAsync(string id)
        {
            return Task.FromException<QuadatroPaywallModel[]>(new System.NotSupportedException());
        }

        public Task LogShowPaywallAsync(QuadatroPaywallModel paywall)
        {
            return Task.FromException(new System.NotSupportedException());
        }
    }
}
