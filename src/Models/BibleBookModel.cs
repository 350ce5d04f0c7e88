using System;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// A Bible book that has articles on alleged discrepancies.
    /// </summary>
    [Serializable]
    public class BibleBookModel
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
