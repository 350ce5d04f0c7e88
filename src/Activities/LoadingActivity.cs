/*
 * Serves as the launcher splash screen: it initialises user settings and the bookmark store,
 * fetches the sections, and hands them to the section list as a JSON extra. NoHistory keeps this
 * screen off the back stack once it navigates away.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.User;
using VELRATO.TorvoVio.AndroidApp.Web;
using Newtonsoft.Json;
using System.Linq;

namespace VELRATO.TorvoVio.AndroidApp.Activities
{
    [Activity(Theme = "@style/SplashTheme", MainLauncher = true, NoHistory = true)]
    public class LoadingActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            UserSettings.Init();
            BookmarkService.Init();

            WebServices.GetSections(this, (models) =>
            {
                var intent = new Intent(this, typeof(SectionListActivity));
                intent.PutExtra("Sections", models.ToList().ToJSON());
                StartActivity(intent);
            }, null);
        }
    }
}
