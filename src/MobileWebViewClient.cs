using System;
using Android.Content;
using Android.Webkit;

namespace VELRATO.TorvoVio.AndroidApp
{
	public class MobileWebViewClient : WebViewClient
    {
        /// <summary>
        /// Web links stay in the WebView; any other scheme goes to whatever app handles it, if one does.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
			if (url.StartsWith("http:") || url.StartsWith("https:"))
            {
                return false;
            }

            Intent urlIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            // NewTask is set because the starting context may not be an Activity.
            urlIntent.AddFlags(ActivityFlags.NewTask);
            try
            {
                view.Context.StartActivity(urlIntent);
            }
            catch (ActivityNotFoundException)
            {
                // No installed app handles the scheme; the link is left unopened.
            }
            return true;
        }
    }
}
