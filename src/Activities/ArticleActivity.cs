/*
 * Shows one article in a WebView, with a popup menu to change the font size and a button to toggle
 * a bookmark. OnCreate takes the article ID from whichever of four intent extras is present, each
 * holding a model as JSON. It then wires the buttons and calls ShowArticle with the saved font
 * size. ShowArticle asks WebServices for the article's HTML at that size, and its callback stores
 * the result in _articleModelWithHTML, which the bookmark button needs before it can save
 * anything. Choosing a font size saves it to UserSettings and fetches the article again.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.Models;
using VELRATO.TorvoVio.AndroidApp.User;
using VELRATO.TorvoVio.AndroidApp.Web;

namespace VELRATO.TorvoVio.AndroidApp.Activities
{
    /// <summary>
    /// Orientation and screen size changes don't recreate the activity, so the article isn't reloaded on rotation.
    /// </summary>
    [Activity(Icon = "@drawable/ic_logo", Label = "@string/Mobile", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ArticleActivity : Activity
    {
        /// <summary>
        /// Set from the intent extras in OnCreate, and stays 0 when none of them is present.
        /// </summary>
        private int _articleID;

        /// <summary>
        /// Null until the first GetArticleWithHTML callback runs, and replaced by each later
        /// reload.
        /// </summary>
        private ArticleModelWithHTML _articleModelWithHTML;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetNavBarForArticle(this);

            SetContentView(Resource.Layout.LayoutArticle);

            var showPopupMenu = FindViewById<Button>(Resource.Id.showPopupMenu);
            if (showPopupMenu != null)
            {
                showPopupMenu.Click += (s, arg) =>
                {
                    var menu = new PopupMenu(this, showPopupMenu);
                    menu.MenuInflater?.Inflate(Resource.Menu.menu_font_size, menu.Menu);

                    menu.MenuItemClick += (s1, arg1) =>
                    {
                        var fontSizeType = arg1.Item?.TitleFormatted?.ToString();
                        // Menu titles map to stored sizes: "Small" gives "default", "Medium" gives
                        // "large", and any other title, including a null one, gives "largest".
                        var fontSize = fontSizeType == "Small" ? "default" : fontSizeType == "Medium" ? "large" : "largest";
                        // Saved so that OnCreate, which reads UserSettings.GetFontSize, opens
                        // later articles at this size.
                        UserSettings.SaveFontSize(fontSize);
                        ShowArticle(fontSize);
                    };

                    menu.Show();
                };
            }

            _articleID = 0;

            var topicArticleModelString = Intent?.GetStringExtra("ArticleForTopicModel");
            var articleModelString = Intent?.GetStringExtra("ArticleModel");
            var bibleBookArticleModelString = Intent?.GetStringExtra("ArticleForBibleBookModel");
            var articleBookmarkModelString = Intent?.GetStringExtra("ArticleBookmark");

            // The checks run in this order and each one overwrites _articleID, so when several
            // extras are set the last wins: a bookmark beats a plain article, which beats a Bible
            // book article, which beats a topic article.
            if (!string.IsNullOrWhiteSpace(topicArticleModelString))
            {
                var topicArticleModel = topicArticleModelString.FromJSON<ArticleForTopicModel>();
                _articleID = topicArticleModel.ID;
            }

            if (!string.IsNullOrWhiteSpace(bibleBookArticleModelString))
            {
                var bibleBookArticleModel = bibleBookArticleModelString.FromJSON<ArticleForBibleBookModel>();
                _articleID = bibleBookArticleModel.ID;
            }

            if (!string.IsNullOrWhiteSpace(articleModelString))
            {
                var articleModel = articleModelString.FromJSON<ArticleModel>();
                _articleID = articleModel.ID;
            }

            if (!string.IsNullOrWhiteSpace(articleBookmarkModelString))
            {
                var articleBookmark = articleBookmarkModelString.FromJSON<ArticleBookmark>();
                _articleID = articleBookmark.ID;
            }

            var bookmarkButton = FindViewById<Button>(Resource.Id.bookmarkbutton);
            
            if (bookmarkButton != null)
            {
                bookmarkButton.Click += (object sender, System.EventArgs args) =>
                {
                    // Nothing to bookmark until the HTML callback has run.
                    if (_articleModelWithHTML == null)
                    {
                        return;
                    }

                    // Read before the change, so isBookmarked describes the state before this
                    // click, and the icon below shows the opposite state.
                    var isBookmarked = BookmarkService.Exists(_articleID);

                    if (!isBookmarked)
                    {
                        // Uses the loaded article.
                        BookmarkService.Add(new ArticleBookmark{ ID = _articleID, Name = _articleModelWithHTML.Name, Content = _articleModelWithHTML.HTMLContent});
                    }
                    else
                    {
                        BookmarkService.Remove(_articleID);
                    }

                    // Example: an article that was bookmarked is removed and gets the border icon;
                    // one that was not is added and gets the filled icon.
                    bookmarkButton.SetBackgroundResource(isBookmarked ? Resource.Drawable.ic_bookmark_border : Resource.Drawable.ic_bookmark);
                };

                // Sets the filled icon at start only when the article is already bookmarked;
                // otherwise the layout's own background stays.
                if (BookmarkService.Exists(_articleID))
                {
                    bookmarkButton.SetBackgroundResource(Resource.Drawable.ic_bookmark);
                }
            }

            ShowArticle(UserSettings.GetFontSize());
        }

        void ShowArticle(string fontSize)
        {
            var webView = FindViewById<WebView>(Resource.Id.webView);
            if (webView != null)
            {
                if (webView.Settings != null)
                {
                    webView.Settings.JavaScriptEnabled = true;
                }

                // Web links stay in the view; other schemes, such as mailto:, open outside the app.
                webView.SetWebViewClient(new MobileWebViewClient());

                // The font size goes with the request, so a size change fetches the article again
                // rather than restyling the HTML already loaded.
                WebServices.GetArticleWithHTML(this, _articleID, fontSize, (article) =>
                {
                    _articleModelWithHTML = article;
                    // The HTML is loaded as an inline string with no base URL.
                    webView.LoadDataWithBaseURL(null, _articleModelWithHTML.HTMLContent, "text/html", "utf-8", null);
                }, null);
            }
        }
    }
}
