using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp
{
    /// <summary>
    /// Adapter for the home list; rows show the section's icon, if it has one, and its name.
    /// </summary>
    public class SectionListAdapter : BaseAdapter<SectionModel>
    {
        readonly Activity _context;

        public List<SectionModel> Models;

        public SectionListAdapter(Activity context, List<SectionModel> models) : base()
        {
            _context = context;
            Models = models;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override SectionModel this[int position]
        {
            get { return Models[position]; }
        }
        public override int Count
        {
            get { return Models.Count; }
        }
        /// <summary>
        /// A separator row is a heading, not a destination, so it takes no taps.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            return !Models[position].IsSeparator;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var model = Models[position];

            // SetImageResource(0) clears the icon of a recycled row for a section that has none.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.section_item, null);
            view.FindViewById<ImageView>(Resource.Id.SectionIcon).SetImageResource(model.IconResource);
            view.FindViewById<TextView>(Resource.Id.SectionName).Text = model.Name;

            return view;
        }
    }
}
