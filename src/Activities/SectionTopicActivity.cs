/*
 * Shows the topics of one section passed in as a JSON extra, with the section's icon and name in a
 * header, and opens the article list for a tapped topic. The section is kept in _sectionModel so
 * the click handler can forward it along with the chosen topic.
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
    public class SectionTopicActivity : Activity
    {
        private ListView _listView;
        private SectionTopicListAdapter _listAdapter;
        private SectionModel _sectionModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetDefaultNavBar(this);

            SetContentView(Resource.Layout.SectionTopics);

            _listAdapter = new SectionTopicListAdapter(this, new List<TopicModel>());

            _listView = FindViewById<ListView>(Resource.Id.mainListView);
            _listView.Adapter = _listAdapter;
            _listView.ItemClick += OnListItemClick;

            var json = Intent.GetStringExtra("SectionModel");

            _sectionModel = json.FromJSON<SectionModel>();

            FindViewById<ImageView>(Resource.Id.headerImage).SetImageResource(_sectionModel.IconResource);
            FindViewById<TextView>(Resource.Id.headerText).Text = _sectionModel.Name;

            // Topics come from a request keyed by the section's ID; the list stays empty until the
            // callback replaces Models and notifies the view.
            WebServices.GetTopicsFor(this, _sectionModel.ID, sectionWithTopics =>
            {
                _listAdapter.Models = sectionWithTopics.Topics.ToList();
                _listAdapter.NotifyDataSetChanged();
            });
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var choice = _listAdapter.Models[e.Position];

            var intent = new Android.Content.Intent(this, typeof(TopicArticlesActivity));
            intent.PutExtra("TopicModel", choice.ToJSON());
            // Both models are passed on: TopicArticlesActivity reads TopicModel for its request
            // and SectionModel for its header label.
            intent.PutExtra("SectionModel", _sectionModel.ToJSON());
            StartActivity(intent);
        }
    }
}
