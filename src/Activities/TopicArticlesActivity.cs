/*
 * Lists the articles of one topic and opens the article screen for a tapped one. The topic and its
 * parent section both arrive as JSON extras from the topics screen. The section supplies only a
 * header label, while the topic's ID drives the article request.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.Web;
using VELRATO.TorvoVio.AndroidApp.Models;
using Newtonsoft.Json;

namespace VELRATO.TorvoVio.AndroidApp.Activities
{
    [Activity(Icon = "@drawable/ic_logo", Label = "@string/Mobile", ConfigurationChanges = ConfigChanges.KeyboardHidden)]
    public class TopicArticlesActivity : Activity
    {
        private ListView _listView;
        private TopicArticleListAdapter _listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetDefaultNavBar(this);

            SetContentView(Resource.Layout.SectionTopicArticles);

            _listAdapter = new TopicArticleListAdapter(this, new List<ArticleForTopicModel>());

            _listView = FindViewById<ListView>(Resource.Id.mainListView);

            // Unlike on the topic screen, view lookups here are null-checked, so a layout without
            // these views still loads data; clicks need mainListView to exist.
            if (_listView != null)
            {
                _listView.Adapter = _listAdapter;
                _listView.ItemClick += OnListItemClick;
            }

            var model = Intent?.GetStringExtra("TopicModel").FromJSON<TopicModel>();
            var section = Intent?.GetStringExtra("SectionModel").FromJSON<SectionModel>();

            var sectionNameLabel = FindViewById<TextView>(Resource.Id.sectionName);
            if(sectionNameLabel != null)
            {
                sectionNameLabel.Text = section.Name;
            }

            var topicNameLabel = FindViewById<TextView>(Resource.Id.topicName);
            if (topicNameLabel != null)
            {
                topicNameLabel.Text = model.Name;
            }

            // The callback swaps the adapter's Models to the fetched articles; until then the list
            // shows empty.
            WebServices.GetArticlesFor(this, model.ID, topicWithArticles =>
            {
                _listAdapter.Models = topicWithArticles.Articles.ToList();
                _listAdapter.NotifyDataSetChanged();
            });
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var choice = _listAdapter.Models[e.Position];

            var intent = new Android.Content.Intent(this, typeof(ArticleActivity));
            // The article is passed under ArticleForTopicModel, a different extra key from the
            // bookmark screen's ArticleBookmark, for the same target ArticleActivity.
            intent.PutExtra("ArticleForTopicModel", choice.ToJSON());
            StartActivity(intent);
        }
    }
}
