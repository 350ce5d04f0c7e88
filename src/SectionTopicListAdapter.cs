/*
 * Lists TopicModel items for a list view, one list_item row per topic with its Name in ItemName.
 * GetView, Count and the indexer all read the Models field, so assigning a new list to it changes
 * the rows they report.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp
{
    /// <summary>
    /// Adapter for a section's topics; rows show the topic name.
    /// </summary>
    public class SectionTopicListAdapter : BaseAdapter<TopicModel>
    {
        readonly Activity _context;

        public List<TopicModel> Models;

        public SectionTopicListAdapter(Activity context, List<TopicModel> models) : base()
        {
            _context = context;
            Models = models;
        }

        /// <summary>
        /// Ids are positions: row 2 has id 2, whatever topic is there.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override TopicModel this[int position]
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

            // Rows are inflated without a parent, and a convertView that comes back is reused.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.list_item, null);
            view.FindViewById<TextView>(Resource.Id.ItemName).Text = model.Name;

            return view;
        }
    }
}
