using System;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// A bookmarked article as the user's bookmarks file keeps it.
    /// </summary>
    [Serializable]
    public class ArticleBookmark
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        public string Content { get; set; }

        #endregion
    }
}
