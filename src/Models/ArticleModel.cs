using System;
using VELRATO.TorvoVio.AndroidApp.Models.Base;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// An article found by a search, with its authors.
    /// </summary>
    [Serializable]
    public class ArticleModel : HaveAuthorModels
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
