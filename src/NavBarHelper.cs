/*
 * Turns an activity's action bar into a custom navigation bar, in three variants. Every variant
 * first goes through SetCustomNavBar, which installs the nav_bar_layout view, a light gray
 * background and the section-list icon handler. The public methods then show or hide the article,
 * in-app Bible and search buttons and wire up the search button. SetNavBarForArticle runs
 * SetDefaultNavBar first and then overrides its background and button visibility, so the order of
 * those calls decides the final look.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Activities;

namespace VELRATO.TorvoVio.AndroidApp
{
    public class NavBarHelper
    {
        public static void SetDefaultNavBar(Activity activity)
        {
            SetCustomNavBar(activity);

			// Invisible hides the buttons but keeps their space in the bar, so the rest of the
			// layout does not shift.
			activity.FindViewById<Button>(Resource.Id.NavBarArticleIcon).Visibility = ViewStates.Invisible;
			activity.FindViewById<Button>(Resource.Id.NavBarViewBibleInAppIcon).Visibility = ViewStates.Invisible;

            SearchButton(activity).Click += delegate
            {
                var intent = new Intent(activity, typeof(SearchActivity));
                activity.StartActivity(intent);
            };
        }

		public static void SetDefaultNavBarWithoutSearch(Activity activity)
		{
			SetCustomNavBar(activity);

			SearchButton(activity).Visibility = ViewStates.Invisible;

			activity.FindViewById<Button>(Resource.Id.NavBarArticleIcon).Visibility = ViewStates.Invisible;
			activity.FindViewById<Button>(Resource.Id.NavBarViewBibleInAppIcon).Visibility = ViewStates.Invisible;
		}

		public static void SetNavBarForArticle(Activity activity)
		{
			// This runs the default setup first, which also attaches the search click handler. The
			// search button is then hidden, but its handler stays attached.
			SetDefaultNavBar(activity);

			var colorDrawable = new ColorDrawable(new Android.Graphics.Color(150, 150, 150));
			activity.ActionBar.SetBackgroundDrawable(colorDrawable);

			activity.FindViewById<Button>(Resource.Id.NavBarArticleIcon).Visibility = ViewStates.Visible;
			activity.FindViewById<Button>(Resource.Id.NavBarViewBibleInAppIcon).Visibility = ViewStates.Visible;
			SearchButton(activity).Visibility = ViewStates.Invisible;
		}

		static Button SearchButton(Activity activity) 
		{
			return activity.FindViewById<Button>(Resource.Id.SearchButton);
		}

		static Button NavBarAPIcon(Activity activity)
		{
			return activity.FindViewById<Button>(Resource.Id.NavBarAPIcon);
		}

        static void SetCustomNavBar(Activity activity)
        {
            var colorDrawable = new ColorDrawable(new Android.Graphics.Color(209, 209, 209));
            activity.ActionBar.SetBackgroundDrawable(colorDrawable); 

            activity.ActionBar.SetDisplayShowHomeEnabled(false);
            activity.ActionBar.SetDisplayShowTitleEnabled(false);
            // Passing ShowCustom as both the value and the mask turns on only the custom-view flag
            // and leaves the other display options as they are.
            activity.ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom);

            activity.ActionBar.SetCustomView(Resource.Layout.nav_bar_layout);
            
            NavBarAPIcon(activity).Click += delegate
            {
                // Tapping the icon while already on the section list does nothing, so a second
                // copy of that screen is never started.
                if (activity is SectionListActivity) 
                {
                    return;
                }

                var intent = new Intent(activity, typeof(SectionListActivity));
                activity.StartActivity(intent);
            };
        }
    }
}
