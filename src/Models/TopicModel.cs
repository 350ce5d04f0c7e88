/*
 * Serializable data for one topic, linked to its section through SectionID.
 */
using System;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    [Serializable]
    public class TopicModel
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        public int SectionID { get; set; }

        public int APID { get; set; }

        #endregion
    }
}
