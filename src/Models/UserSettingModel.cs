/*
 * Holds the user's font size setting as a string.
 */
namespace VELRATO.TorvoVio.AndroidApp.Models
{
    public class UserSettingModel
    {
        #region Properties

        public string FontSize { get; set; }

        #endregion
    }
}
