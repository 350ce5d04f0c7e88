/*
 * Groups a section's ID and name with its list of topics.
 */
using System.Collections.Generic;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    public class SectionWithTopicsModel
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        public List<TopicModel> Topics { get; set; }

        #endregion
    }
}
