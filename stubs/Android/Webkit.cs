// Stand-in for Android.Webkit (Mono.Android): a WebView that keeps the HTML it is given and follows links through its client.
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    public class WebView : View
    {
        WebViewClient _client;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        internal string Url { get; private set; }
        internal string Html { get; private set; }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => (Url, Html) = (baseUrl, data);

        public void SetWebViewClient(WebViewClient client) => _client = client;

        /// <summary>Without a client Android hands the link to another app; a client that doesn't override it loads it here.</summary>
        internal void FollowLink(string url)
        {
            if (_client == null)
                Context.StartActivity(new Intent(Intent.ActionView, Net.Uri.Parse(url)));
            else if (!_client.ShouldOverrideUrlLoading(this, url))
                LoadDataWithBaseURL(url, null, null, null, null);
        }
    }
}
