/*
 * Backs an Android list view with article-for-book models. The list view asks for Count and then
 * calls GetView for each visible row, which fills a row layout with the model's Name and
 * Scriptures. Every call reads the public Models list directly, so there is no copy of its own.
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
    public class AllegedDiscrepanciesListAdapter : BaseAdapter<ArticleForBibleBookModel>
    {
        readonly Activity _context;

        public List<ArticleForBibleBookModel> Models;

        public AllegedDiscrepanciesListAdapter(Activity context, List<ArticleForBibleBookModel> models) : base()
        {
            _context = context;
            Models = models;
        }

        /// <summary>
        /// The id is just the position, so a row's id changes whenever Models is reordered or
        /// replaced.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override ArticleForBibleBookModel this[int position]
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

            // A recycled row is reused as it is and only its two texts are overwritten. Inflating
            // with a null parent means the root's layout params from the XML are not applied.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.article_for_bible_book_item, null);
            view.FindViewById<TextView>(Resource.Id.ArticleForBibleBookName).Text = model.Name;
            view.FindViewById<TextView>(Resource.Id.ArticleScriptures).Text = model.Scriptures;

            return view;
        }
    }
}
