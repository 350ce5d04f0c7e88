/*
 * Lists the user's saved article bookmarks, or shows a separate empty-state layout when there are
 * none, and opens the article screen for a tapped bookmark. The bookmark check made at creation
 * decides which layout is inflated. Only the populated layout gets a list view, an adapter and a
 * click handler.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.Models;
using VELRATO.TorvoVio.AndroidApp.User;
using Newtonsoft.Json;

namespace VELRATO.TorvoVio.AndroidApp.Activities
{
    [Activity(Icon = "@drawable/ic_logo", Label = "@string/Mobile", ConfigurationChanges = ConfigChanges.KeyboardHidden)]
    public class BookmarkedArticlesActivity : Activity
    {
        private ListView _listView;
        private BookmarkedArticleListAdapter _listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetDefaultNavBar(this);

            var bookmarks = BookmarkService.All().ToList();
            var hasBookmarks = bookmarks.Any();

            // When there are no bookmarks, the NoBookmarks layout is used and _listView and
            // _listAdapter stay null, so nothing else may touch them on that path.
            if (hasBookmarks)
            {
                SetContentView(Resource.Layout.BookmarkedArticles);

                _listAdapter = new BookmarkedArticleListAdapter(this, new List<ArticleBookmark>());

                _listView = FindViewById<ListView>(Resource.Id.mainListView);
                _listView.Adapter = _listAdapter;
                _listView.ItemClick += OnListItemClick;

                _listAdapter.Models = BookmarkService.All().ToList();
                _listAdapter.NotifyDataSetChanged();
            }
            else
            {
                SetContentView(Resource.Layout.NoBookmarks);
            }
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // This handler is only attached when the populated layout was set, so _listAdapter is
            // non-null here; the tapped bookmark goes to ArticleActivity as JSON under
            // "ArticleBookmark".
            var choice = _listAdapter.Models[e.Position];

            var intent = new Intent(this, typeof(ArticleActivity));
            intent.PutExtra("ArticleBookmark", choice.ToJSON());
            StartActivity(intent);
        }
    }
}
