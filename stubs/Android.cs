// Stand-ins for what a device gives: Android and its launcher (Main), Preferences, Adjust, Play services.
using System;
using System.IO;
using System.Threading;
using Android.Content;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label, Theme;
        public bool MainLauncher;
    }

    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
        }

        public string[] Categories;
        public string DataScheme;
    }

    public class Activity : Context
    {
        public Intent Intent;

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        /// <summary>
        /// Android starts the activity later through the system; this stub builds it by reflection
        /// at once and calls OnCreate with a null bundle, then OnResume, on the calling thread.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Console.WriteLine("Started " + intent.activity.Name);
            Activity started = (Activity)Activator.CreateInstance(intent.activity);
            started.Intent = intent;
            started.OnCreate(null);
            started.OnResume();
        }

        public static void Main(string[] args)
        {
            Intent intent = new Intent(null, typeof(ludomasters.MainActivity));
            if (args.Length > 0)
            {
                intent.Data = new Android.Net.Uri(args[0]);
            }
            new Activity().StartActivity(intent);
        }
    }
}

namespace Android.Content
{
    public class Context
    {
    }

    public class Intent
    {
        public const string ActionView = "VIEW";
        public const string CategoryDefault = "DEFAULT";
        public const string CategoryBrowsable = "BROWSABLE";
        public Android.Net.Uri Data;
        internal Type activity;

        public Intent(Context context, Type activity)
        {
            this.activity = activity;
        }
    }
}

namespace Android.Net
{
    public class Uri : System.Uri
    {
        public Uri(string uri) : base(uri)
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public abstract class AsyncTask<TParams, TProgress, TResult>
    {
        protected abstract TResult RunInBackground(params TParams[] @params);

        /// <summary>
        /// Each call starts a new thread and drops the result; Android's AsyncTask also passes it
        /// to OnPostExecute on the UI thread.
        /// </summary>
        public void Execute(params TParams[] @params)
        {
            new Thread(() => RunInBackground(@params)).Start();
        }
    }
}

namespace Android.Widget
{
}

namespace Org.Json
{
}

namespace Java.Lang
{
    public class Object
    {
    }
}

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly object sync = new object();

        public static string Get(string key, string defaultValue)
        {
            lock (sync)
            {
                return File.Exists("shared_prefs/" + key) ? File.ReadAllText("shared_prefs/" + key) : defaultValue;
            }
        }

        public static void Set(string key, string value)
        {
            lock (sync)
            {
                Directory.CreateDirectory("shared_prefs");
                File.WriteAllText("shared_prefs/" + key, value);
            }
        }
    }
}

namespace Com.Adjust.Sdk
{
    public interface IOnDeviceIdsRead
    {
        void OnGoogleAdIdRead(string googleAdId);
    }

    public static class Adjust
    {
        public static void AppWillOpenUrl(Android.Net.Uri url, Context context)
        {
            if (url != null)
            {
                Console.WriteLine("Adjust: deep link " + url.OriginalString);
            }
        }

        public static void GetGoogleAdId(Context context, IOnDeviceIdsRead listener)
        {
            new Thread(() =>
            {
                string id = null;
                try
                {
                    id = Google.Ads.Identifier.AdvertisingIdClient.GetAdvertisingIdInfo(context).Id;
                }
                catch
                {
                }
                listener.OnGoogleAdIdRead(id);
            }).Start();
        }
    }
}

namespace Google.Ads.Identifier
{
    public static class AdvertisingIdClient
    {
        public class Info
        {
            public string Id;
        }

        public static Info GetAdvertisingIdInfo(Context context)
        {
            // Reads the id from the ADVERTISING_ID environment variable, not Play services,
            // throwing IOException when it is unset.
            return new Info { Id = Environment.GetEnvironmentVariable("ADVERTISING_ID") ?? throw new IOException() };
        }
    }
}
