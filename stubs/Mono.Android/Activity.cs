// Stand-in for Android.App.Activity, ActivityAttribute, AndroidX.AppCompat.App.AppCompatActivity and
// Android.Content.Intent: activities and their lifecycle, run on the main looper as Android runs them.
// A layout is read from the head's Resources folder beside its assembly (layout/<name>.xml, the names
// pinned to their numeric ids by values/public.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
        public string Label { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        readonly List<View> _views = new List<View>();

        /// <summary>Stand-in only: the activity in front (resumed or, in the background, the last one).</summary>
        public static Activity Current { get; private set; }

        public Android.Content.Intent Intent { get; private set; }
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }

        /// <summary>Stand-in only: what Android does to start an activity: create it, then OnCreate,
        /// OnStart, OnResume; the one in front before it is paused.</summary>
        public static Activity Launch(Type type, Android.Content.Intent intent = null)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            var previous = Current;
            if (previous != null && !previous.IsFinishing)
                previous.OnPause();
            Current = activity;
            activity.OnCreate(null);
            activity.OnStart();
            activity.OnResume();
            if (previous != null && !previous.IsFinishing)
                previous.OnStop();
            return activity;
        }

        /// <summary>Stand-in only: the user leaves the app (home button).</summary>
        public static void MoveToBackground()
        {
            Current.OnPause();
            Current.OnStop();
        }

        /// <summary>Stand-in only: the user comes back to the app.</summary>
        public static void MoveToForeground()
        {
            Current.OnRestart();
            Current.OnStart();
            Current.OnResume();
        }

        public void StartActivity(Android.Content.Intent intent) =>
            new Handler(Looper.MainLooper).Post(() => Launch(intent.ComponentType, intent));

        public virtual void Finish()
        {
            IsFinishing = true;
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (Current == this)
                    OnPause();
                OnStop();
                OnDestroy();
            });
        }

        public void SetContentView(int layoutResID)
        {
            string resources = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Resources");
            var ids = XDocument.Load(Path.Combine(resources, "values", "public.xml")).Root.Elements("public")
                .ToDictionary(e => ((string)e.Attribute("type"), (string)e.Attribute("name")), e => Convert.ToInt32((string)e.Attribute("id"), 16));
            string layout = ids.First(pair => pair.Key.Item1 == "layout" && pair.Value == layoutResID).Key.Item2;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            _views.Clear();
            foreach (var element in XDocument.Load(Path.Combine(resources, "layout", layout + ".xml")).Root.DescendantsAndSelf())
            {
                View view = element.Name.LocalName == "TextView" ? new Android.Widget.TextView { Text = (string)element.Attribute(android + "text") } : new View();
                string id = (string)element.Attribute(android + "id");
                view.Id = id == null ? 0 : ids[("id", id.Substring(id.IndexOf('/') + 1))];
                _views.Add(view);
            }
        }

        public T FindViewById<T>(int id) where T : View => (T)_views.FirstOrDefault(view => view.Id == id);
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity
    {
    }
}

namespace Android.Content
{
    public class Intent
    {
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        /// <summary>The activity class the intent starts.</summary>
        public Type ComponentType { get; }
    }
}
