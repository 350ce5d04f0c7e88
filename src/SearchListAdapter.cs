/*
 * Shows search results in a list view, using the same newest_articles_item row as the
 * newest-articles list and filling each row with an article's name and authors text.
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
	public class SearchListAdapter : BaseAdapter<ArticleModel>
	{
		readonly Activity _context;

		public List<ArticleModel> Models;

		public SearchListAdapter(Activity context, List<ArticleModel> models) : base()
		{
			_context = context;
			Models = models;
		}
		
		/// <summary>
		/// Item ids are positions, so a row's id changes if Models is reordered or replaced.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		public override ArticleModel this[int position]
		{
			get { return Models[position]; }
		}
		public override int Count
		{
			get { return Models.Count; }
		}
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// Models[position] throws if position falls outside the list, so Count must match
			// Models.
			var model = Models[position];

			var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.newest_articles_item, null);
			view.FindViewById<TextView>(Resource.Id.ArticleName).Text = model.Name;
			view.FindViewById<TextView>(Resource.Id.ArticleAuthors).Text = model.AuthorsString;

			return view;
		}
	}
}
