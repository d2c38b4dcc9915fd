/*
 * Launcher activity that passes any incoming deep link to the Adjust SDK, makes sure the Google
 * advertising ID ends up in Preferences under "advid", then opens activityludo. The ID can arrive
 * two ways: Adjust's OnGoogleAdIdRead callback, and a background task started only when nothing is
 * stored yet. Both write the same key, so whichever finishes last wins. The next activity starts
 * at once without waiting for either.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Java.Lang;
using Org.Json;
using Xamarin.Essentials;
using Newtonsoft.Json;
using Android.Net;

namespace ludomasters
{
    [Activity(Label = "@string/app_name", MainLauncher = true, Theme = "@style/AppTheme.NoActionBar")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, DataScheme = "ludomaster")]
    public class MainActivity : Activity, Com.Adjust.Sdk.IOnDeviceIdsRead
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Android.Net.Uri uri = Intent.Data;
            Com.Adjust.Sdk.Adjust.AppWillOpenUrl(uri, this);
            Com.Adjust.Sdk.Adjust.GetGoogleAdId(this, this);
            string adv_id = Preferences.Get("advid", "");
            // An absent key yields the "" default, so both checks treat a missing ID as unset.
            if (adv_id == "" || adv_id == null)
            {
                GetAAIDTask task = new GetAAIDTask(this);
                task.Execute(new string[0]);
            }
            Intent i = new Intent(this, typeof(activityludo));
            StartActivity(i);
        }

        // Called by Adjust after GetGoogleAdId and overwrites any stored value.
        public void OnGoogleAdIdRead(string googleAdId)
        {
            Preferences.Set("advid", googleAdId);
        }
        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
        }

        public class GetAAIDTask : AsyncTask<string, Java.Lang.Object, string>
        {
            private readonly MainActivity mainactivity;

            public GetAAIDTask(MainActivity mainactivity)
            {
                this.mainactivity = mainactivity;
            }

            /// <summary>
            /// Runs on a worker thread, not the UI thread.
            /// </summary>
            protected override string RunInBackground(params string[] @params)
            {
                try
                {
                    Google.Ads.Identifier.AdvertisingIdClient.Info adinfo = Google.Ads.Identifier.AdvertisingIdClient.GetAdvertisingIdInfo(mainactivity);
                    string advertisingId = adinfo.Id;
                    Preferences.Set("advid", advertisingId);
                    return advertisingId;
                }
                catch
                {
                    // Failures store nothing, so "advid" keeps its earlier value and the next
                    // launch retries.
                    return "Error";
                }

            }
        }
    }
}
