/*
 * Runs a text search and lists the matching articles, opening a tapped one in ArticleActivity. The
 * list is bound to an empty adapter in OnCreate. Each press of the search button hides the
 * keyboard and sends the edit text's current text to WebServices.SearchFor. The callback replaces
 * the adapter's models and refreshes the list, so each search replaces the earlier results rather
 * than adding to them. A tap passes the article as JSON under "ArticleModel".
 */
using System;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.Models;
using VELRATO.TorvoVio.AndroidApp.Web;

namespace VELRATO.TorvoVio.AndroidApp.Activities
{
    [Activity(Icon = "@drawable/ic_logo", Label = "@string/Mobile", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class SearchActivity : Activity
    {
        private ListView _listView;
        private SearchListAdapter _listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The nav bar without its search button is used because this screen has its own search
            // field.
            NavBarHelper.SetDefaultNavBarWithoutSearch(this);

            SetContentView(Resource.Layout.LayoutSearch);

            _listAdapter = new SearchListAdapter(this, new System.Collections.Generic.List<ArticleModel>());

            _listView = FindViewById<ListView>(Resource.Id.topicsListView);
            _listView.Adapter = _listAdapter;
            _listView.ItemClick += OnListItemClick;

            var searchEditText = FindViewById<EditText>(Resource.Id.searchEditText);

            // The button lookup has no null check, so the layout must contain a searchButton.
            FindViewById<Button>(Resource.Id.searchButton).Click += (object sender, EventArgs args) =>
            {
                (GetSystemService(InputMethodService) as Android.Views.InputMethods.InputMethodManager).HideSoftInputFromWindow(searchEditText.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
                // The text is sent as typed, with no trimming or empty check here.
                WebServices.SearchFor(this, searchEditText.Text, (articles) =>
                {
                    _listAdapter.Models = articles.ToList();
                    _listAdapter.NotifyDataSetChanged();
                });
            };
        }
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Position indexes the results of the latest search.
            var article = _listAdapter.Models[e.Position];
            var articleIntent = new Android.Content.Intent(this, typeof(ArticleActivity));
            articleIntent.PutExtra("ArticleModel", article.ToJSON());
            StartActivity(articleIntent);
        }
    }
}
