/*
 * Extends a topic with the list of its articles.
 */
using System.Collections.Generic;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    public class TopicWithArticlesModel : TopicModel
    {
        #region Properties

        public List<ArticleForTopicModel> Articles { get; set; }

        #endregion
    }
}
