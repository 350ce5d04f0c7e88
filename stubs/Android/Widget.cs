// Stand-in for Android.Widget (Mono.Android): the widgets the app's layouts and code use.
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        internal int ImageResource { get; private set; }

        /// <summary>0 clears the image.</summary>
        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public abstract class BaseAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool IsEnabled(int position) => true;
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) => Position = position;

            public int Position { get; }
        }
    }

    /// <summary>Its rows are its adapter's views, made again whenever the adapter notifies a change.</summary>
    public class ListView : AdapterView
    {
        BaseAdapter _adapter;

        public ListView(Context context) : base(context) { }

        public BaseAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                // Setting null throws here, though Android's ListView accepts a null adapter.
                value.Changed += Fill;
                Fill();
            }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        void Fill()
        {
            Views.Clear();
            // Every row is built at once and given a null convertView, whereas Android builds only
            // the rows on screen and passes back old rows for reuse.
            Views.AddRange(Enumerable.Range(0, _adapter.Count).Select(i => _adapter.GetView(i, null, this)));
        }

        internal void Tap(int position)
        {
            if (_adapter.IsEnabled(position))
                ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        }
    }

    public class PopupMenu
    {
        public PopupMenu(Context context, View anchor) { }

        public MenuInflater MenuInflater { get; } = new MenuInflater();
        public IMenu Menu { get; } = new MenuBuilder();

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void Show() => TextDevice.Current.Offer("menu", ((MenuBuilder)Menu).Items.ConvertAll(i => (i.TitleFormatted, (Action)(() => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(i))))));

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item) => Item = item;

            public IMenuItem Item { get; }
        }
    }
}
