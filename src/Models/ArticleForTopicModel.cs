using System;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// An article listed under a topic.
    /// </summary>
    [Serializable]
    public class ArticleForTopicModel
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
