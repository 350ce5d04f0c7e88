using System.Collections.Generic;
using System.IO;
using System.Linq;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.FileSystem;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp.User
{
    /// <summary>
    /// Keeps the bookmarked articles as a JSON list in a file in the app's own folder.
    /// </summary>
    public static class BookmarkService
    {
        static string _path;

        /// <summary>
        /// Makes the folder and the file when they are missing; the file is empty until a bookmark is added.
        /// </summary>
        public static void Init()
        {
            _path = FileHelper.CreatePersonalFile("Bookmarks.json");
        }

        public static List<ArticleBookmark> All()
        {
            var bookmarks = Utility.FileCanBeOpened(_path) ? File.ReadAllText(_path).FromJSON<List<ArticleBookmark>>() : null;
            return bookmarks ?? new List<ArticleBookmark>();
        }

        public static bool Exists(int articleID)
        {
            return All().Any(i => i.ID == articleID);
        }

        public static void Add(ArticleBookmark bookmark)
        {
            var bookmarks = All();
            bookmarks.Add(bookmark);
            Save(bookmarks);
        }

        public static void Remove(int articleID)
        {
            var bookmarks = All();
            bookmarks.RemoveAll(i => i.ID == articleID);
            Save(bookmarks);
        }

        static void Save(List<ArticleBookmark> bookmarks)
        {
            File.WriteAllText(_path, bookmarks.ToJSON());
        }
    }
}
