/*
 * An empty activity, labelled with the app name, without action bar.
 */
using Android.App;

namespace ludomasters
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar")]
    public class activityludo : Activity
    {
    }
}
