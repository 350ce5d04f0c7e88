// Stand-in for Android.Views and Android.Views.InputMethods (Mono.Android): views, and inflation from the app's XML resources.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View
    {
        public View(Context context) => Context = context;

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        /// <summary>
        /// This is null even while the view is shown; on Android, a view attached to a window gives
        /// that window's token, and only a detached view gives null.
        /// </summary>
        public IBinder WindowToken => null;
        internal int BackgroundResource { get; private set; }
        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        public event EventHandler Click;

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        View Find(int id) => Id == id ? this : Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }

        internal readonly List<View> Views = new();
        internal override IEnumerable<View> Children => Views;
    }

    public class LayoutInflater
    {
        static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";
        readonly Context _context;

        internal LayoutInflater(Context context) => _context = context;

        /// <summary>Builds the views of Resources/layout/NAME.xml; root is not attached to.</summary>
        public View Inflate(int resource, ViewGroup root) => Build(AppResources.Xml("Layout", resource));

        View Build(XElement element)
        {
            // Tags other than these six, layouts such as LinearLayout included, become a plain
            // ViewGroup, whereas Android creates the named class and throws InflateException when
            // it can't find it.
            View view = element.Name.LocalName switch
            {
                "TextView" => new TextView(_context),
                "Button" => new Button(_context),
                "EditText" => new EditText(_context),
                "ImageView" => new ImageView(_context),
                "ListView" => new ListView(_context),
                "WebView" => new WebView(_context),
                _ => new ViewGroup(_context)
            };
            string Attribute(string name) => (string)element.Attribute(Android + name);

            if (Attribute("id") is string id)
                view.Id = AppResources.Id("Id", id);
            if (Attribute("background") is string background)
                view.SetBackgroundResource(AppResources.Id("Drawable", background));
            // The attribute is used as written, so a "@string/..." reference stays literal text;
            // Android resolves it.
            if (view is TextView text)
                text.Text = Attribute("text");
            if (view is ImageView image && Attribute("src") is string src)
                image.SetImageResource(AppResources.Id("Drawable", src));
            if (view is ViewGroup group)
                group.Views.AddRange(element.Elements().Select(Build));
            return view;
        }

        internal static string Title(XElement item) => (string)item.Attribute(Android + "title");
    }

    public interface IMenu
    {
        IMenuItem Add(string title);
    }

    public interface IMenuItem
    {
        string TitleFormatted { get; }
    }

    class MenuBuilder : IMenu
    {
        internal readonly List<IMenuItem> Items = new();

        public IMenuItem Add(string title)
        {
            var item = new MenuItem(title);
            Items.Add(item);
            return item;
        }

        record MenuItem(string TitleFormatted) : IMenuItem;
    }

    public class MenuInflater
    {
        /// <summary>Adds the items of Resources/menu/NAME.xml to the menu, by title.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in AppResources.Xml("Menu", menuRes).Elements())
                menu.Add(LayoutInflater.Title(item));
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0 }

    /// <summary>The text device has no soft keyboard, so there is nothing to hide.</summary>
    public class InputMethodManager
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}
