using System;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// An article on an alleged discrepancy in a Bible book, with the scriptures it treats.
    /// </summary>
    [Serializable]
    public class ArticleForBibleBookModel
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        public string Scriptures { get; set; }

        #endregion
    }
}
