/*
 * Shows ArticleBookmark entries as list_item rows, each row's ItemName set from the bookmark's
 * Name. Count and the indexer both go straight to the Models list, which is the caller's list, not
 * a copy.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp
{
    /// <summary>
    /// Adapter for the bookmarked articles; rows show the article name.
    /// </summary>
    public class BookmarkedArticleListAdapter : BaseAdapter<ArticleBookmark>
    {
        readonly Activity _context;

        public List<ArticleBookmark> Models;

        public BookmarkedArticleListAdapter(Activity context, List<ArticleBookmark> models) : base()
        {
            _context = context;
            Models = models;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override ArticleBookmark this[int position]
        {
            get { return Models[position]; }
        }
        public override int Count
        {
            get { return Models.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A position outside 0 to Count - 1 makes the List indexer throw
            // ArgumentOutOfRangeException here.
            var model = Models[position];

            // A convertView, when one is given, is reused, so only its text changes.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.list_item, null);
            view.FindViewById<TextView>(Resource.Id.ItemName).Text = model.Name;

            return view;
        }
    }
}
