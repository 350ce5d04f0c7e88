/*
 * Maps each screen's request to a path under the service root and hands the typed callback to
 * Get<T>. Get<T> downloads that path, parses the JSON into T and calls onSuccess or onFailure. No
 * method returns the result; it arrives only through a callback.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp.Web
{
    /// <summary>
    /// Reads the public web service at AP.PublicWebService. Each call is awaited on the activity's UI
    /// thread, so its callback runs there; onFailure, where given, gets the error instead.
    /// </summary>
    public static class WebServices
    {
        /// <summary>
        /// One HttpClient is shared by all requests for the life of the process.
        /// </summary>
        static readonly HttpClient Client = new HttpClient();

        public static void GetSections(Activity activity, Action<List<SectionModel>> onSuccess, Action<Exception> onFailure)
        {
            Get("sections", onSuccess, onFailure);
        }

        public static void GetTopicsFor(Activity activity, int sectionID, Action<SectionWithTopicsModel> onSuccess, Action<Exception> onFailure = null)
        {
            Get($"sections/{sectionID}/topics", onSuccess, onFailure);
        }

        public static void GetArticlesFor(Activity activity, int topicID, Action<TopicWithArticlesModel> onSuccess, Action<Exception> onFailure = null)
        {
            Get($"topics/{topicID}/articles", onSuccess, onFailure);
        }

        /// <summary>
        /// fontSize is "default", "large" or "largest"; the service applies it in the HTML.
        /// </summary>
        public static void GetArticleWithHTML(Activity activity, int articleID, string fontSize, Action<ArticleModelWithHTML> onSuccess, Action<Exception> onFailure)
        {
            // Unlike SearchFor, this does not replace a null fontSize, so Uri.EscapeDataString
            // throws ArgumentNullException before any request is made.
            Get($"articles/{articleID}?fontSize={Uri.EscapeDataString(fontSize)}", onSuccess, onFailure);
        }

        public static void GetNewestArticles(Activity activity, Action<List<ArticleForListModel>> onSuccess, Action<Exception> onFailure = null)
        {
            Get("articles/newest", onSuccess, onFailure);
        }

        public static void SearchFor(Activity activity, string text, Action<List<ArticleModel>> onSuccess, Action<Exception> onFailure = null)
        {
            // Null text becomes an empty query; escaping turns a space into %20, so "a b" is sent
            // as a%20b.
            Get($"articles/search?text={Uri.EscapeDataString(text ?? string.Empty)}", onSuccess, onFailure);
        }

        public static void GetBibleBooks(Activity activity, Action<List<BibleBookModel>> onSuccess, Action<Exception> onFailure = null)
        {
            Get("biblebooks", onSuccess, onFailure);
        }

        public static void GetBibleBookArticles(Activity activity, int bibleBookID, Action<List<ArticleForBibleBookModel>> onSuccess, Action<Exception> onFailure = null)
        {
            Get($"biblebooks/{bibleBookID}/articles", onSuccess, onFailure);
        }

        /// <summary>
        /// This is async void, so the caller cannot await it. With no onFailure the filter does not
        /// match, so an error escapes and is raised on the captured synchronization context.
        /// </summary>
        static async void Get<T>(string path, Action<T> onSuccess, Action<Exception> onFailure)
        {
            T model;
            try
            {
                // Empty response text parses to default(T), so a list call would then give
                // onSuccess null.
                model = (await Client.GetStringAsync($"{AP.PublicWebService}/{path}")).FromJSON<T>();
            }
            catch (Exception e) when (onFailure != null)
            {
                onFailure(e);
                return;
            }

            // onSuccess runs after the try, so an exception it throws never reaches onFailure.
            onSuccess(model);
        }
    }
}
