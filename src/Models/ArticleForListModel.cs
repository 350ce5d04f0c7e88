using System;
using VELRATO.TorvoVio.AndroidApp.Models.Base;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// A row of the newest articles, with its authors; it opens as an ArticleModel.
    /// </summary>
    [Serializable]
    public class ArticleForListModel : HaveAuthorModels
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
