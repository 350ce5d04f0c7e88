/*
 * Shows the articles for one Bible book as a list and opens the tapped one in ArticleActivity.
 * OnCreate binds the list to an adapter that starts empty, reads the book from the
 * "BibleBookModel" intent extra, and asks WebServices for that book's articles. The callback
 * replaces the adapter's models and refreshes the list. A tap passes the article at the tapped
 * position on as JSON under "ArticleForBibleBookModel".
 */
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
    public class AllegedDiscrepanciesActivity : Activity
    {
        private ListView _listView;
        private AllegedDiscrepanciesListAdapter _listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetDefaultNavBar(this);

            SetContentView(Resource.Layout.LayoutTopic);

            // The adapter starts with an empty list so the view can be bound before the request
            // returns.
            _listAdapter = new AllegedDiscrepanciesListAdapter(this, new System.Collections.Generic.List<ArticleForBibleBookModel>());

            _listView = FindViewById<ListView>(Resource.Id.topicsListView);
            _listView.Adapter = _listAdapter;
            _listView.ItemClick += OnListItemClick;

            // The extra must hold JSON for a BibleBookModel, and its ID picks which articles are
            // requested.
            var bibleBook = Intent.GetStringExtra("BibleBookModel").FromJSON<BibleBookModel>();

            WebServices.GetBibleBookArticles(this, bibleBook.ID, (articles) =>
            {
                _listAdapter.Models = articles.ToList();
                _listAdapter.NotifyDataSetChanged();
            });
        }
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Position indexes the adapter's current Models, so it matches whatever list the last
            // callback set.
            var article = _listAdapter.Models[e.Position];
            var articleIntent = new Android.Content.Intent(this, typeof(ArticleActivity));
            articleIntent.PutExtra("ArticleForBibleBookModel", article.ToJSON());
            StartActivity(articleIntent);
        }
    }
}
