using System;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// An article with its HTML, the font size already applied by the service.
    /// </summary>
    [Serializable]
    public class ArticleModelWithHTML
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        public string HTMLContent { get; set; }

        #endregion
    }
}
