/*
 * Lists the newest articles and opens the tapped one in ArticleActivity. OnCreate binds the list
 * view to an adapter that starts empty, then asks WebServices for the newest articles. The
 * callback swaps in the adapter's models and refreshes the list. A tap sends the article at that
 * position on as JSON under "ArticleModel", which ArticleActivity reads as an ArticleModel.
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
    /// <summary>
    /// Handling orientation and screen size changes itself keeps OnCreate, and so the web request, from running
    /// again on rotation.
    /// </summary>
    [Activity(Icon = "@drawable/ic_logo", Label = "@string/Mobile", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class NewestArticlesActivity : Activity
    {
        private ListView _listView;
        private NewestArticlesListAdapter _listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetDefaultNavBar(this);

            // Reuses the topic list layout, so the list view is found by the topicsListView ID.
            SetContentView(Resource.Layout.LayoutTopic);

            _listAdapter = new NewestArticlesListAdapter(this, new System.Collections.Generic.List<ArticleForListModel>());

            _listView = FindViewById<ListView>(Resource.Id.topicsListView);
            _listView.Adapter = _listAdapter;
            _listView.ItemClick += OnListItemClick;

            WebServices.GetNewestArticles(this, (articles) =>
            {
                _listAdapter.Models = articles.ToList();
                _listAdapter.NotifyDataSetChanged();
            });
        }
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Position indexes the models set by the last callback.
            var article = _listAdapter.Models[e.Position];
            var articleIntent = new Android.Content.Intent(this, typeof(ArticleActivity));
            articleIntent.PutExtra("ArticleModel", article.ToJSON());
            StartActivity(articleIntent);
        }
    }
}
