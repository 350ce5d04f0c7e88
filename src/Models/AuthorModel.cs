using System;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    /// <summary>
    /// An article's author, as the service lists them.
    /// </summary>
    [Serializable]
    public class AuthorModel
    {
        #region Properties

        public string Name { get; set; }

        #endregion
    }
}
