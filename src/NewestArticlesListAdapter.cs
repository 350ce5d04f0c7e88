/*
 * Feeds newest-article models to an Android list view. Count and the indexer read straight from
 * the public Models list, and GetView fills a newest_articles_item row with each article's name
 * and authors text. When the list view offers a recycled row, that row is reused instead of
 * inflating a new one.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp
{
    public class NewestArticlesListAdapter : BaseAdapter<ArticleForListModel>
    {
        readonly Activity _context;

        public List<ArticleForListModel> Models;

        public NewestArticlesListAdapter(Activity context, List<ArticleForListModel> models) : base()
        {
            _context = context;
            Models = models;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override ArticleForListModel this[int position]
        {
            get { return Models[position]; }
        }
        public override int Count
        {
            get { return Models.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var model = Models[position];

            // This adapter has a single row type, so a non-null convertView was already inflated
            // from this layout and only needs its two texts reset.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.newest_articles_item, null);
            view.FindViewById<TextView>(Resource.Id.ArticleName).Text = model.Name;
            view.FindViewById<TextView>(Resource.Id.ArticleAuthors).Text = model.AuthorsString;

            return view;
        }
    }
}
