/*
 * Serves BibleBookModel items to a list view: Count and the indexer read Models, and GetView fills
 * a list_item row with each book's Name. Models is the caller's own list, not a copy.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp
{
    /// <summary>
    /// Adapter for the Bible books with alleged discrepancies; rows show the book name.
    /// </summary>
    public class BibleBookListAdapter : BaseAdapter<BibleBookModel>
    {
        readonly Activity _context;

        public List<BibleBookModel> Models;

        public BibleBookListAdapter(Activity context, List<BibleBookModel> models) : base()
        {
            _context = context;
            Models = models;
        }

        /// <summary>
        /// The id is the position, not the book's ID.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override BibleBookModel this[int position]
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

            // A recycled row keeps its layout and only gets new text; list_item is inflated only
            // when convertView is null.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.list_item, null);
            view.FindViewById<TextView>(Resource.Id.ItemName).Text = model.Name;

            return view;
        }
    }
}
