/*
 * Shows a list of books fetched from the web service and opens the discrepancies screen for the
 * book the user taps. OnCreate binds an adapter that holds an empty list, so the list view works
 * at once. The fetched books replace that list when the callback fires. The click handler reads
 * the tapped book back from the adapter by position and passes it on as a JSON extra.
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
    public class AllegedBooksActivity : Activity
    {
        private ListView _listView;
        private BibleBookListAdapter _listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetDefaultNavBar(this);

            SetContentView(Resource.Layout.ListViewable);

            _listAdapter = new BibleBookListAdapter(this, new List<BibleBookModel>());

            _listView = FindViewById<ListView>(Resource.Id.mainListView);
            _listView.Adapter = _listAdapter;
            _listView.ItemClick += OnListItemClick;

            WebServices.GetBibleBooks(this, (bibleBooks) =>
            {
                // Replacing Models alone does not redraw the list; NotifyDataSetChanged makes the
                // view re-read the adapter.
                _listAdapter.Models = bibleBooks.ToList();
                _listAdapter.NotifyDataSetChanged();
            });
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var choice = _listAdapter.Models[e.Position];

            var intent = new Android.Content.Intent(this, typeof(AllegedDiscrepanciesActivity));
            intent.PutExtra("BibleBookModel", choice.ToJSON());
            StartActivity(intent);
        }
    }
}
