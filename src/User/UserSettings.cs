using System.IO;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.FileSystem;
using VELRATO.TorvoVio.AndroidApp.Models;

namespace VELRATO.TorvoVio.AndroidApp.User
{
    /// <summary>
    /// Keeps the article font size as a UserSettingModel in a JSON file in the app's own folder.
    /// </summary>
    public static class UserSettings
    {
        static string _path;

        /// <summary>
        /// Makes the folder and the file when they are missing; the file is empty until a size is saved.
        /// </summary>
        public static void Init()
        {
            _path = FileHelper.CreatePersonalFile("UserSettings.json");
        }

        /// <summary>
        /// "default" until a size is saved.
        /// </summary>
        public static string GetFontSize()
        {
            var model = Utility.FileCanBeOpened(_path) ? File.ReadAllText(_path).FromJSON<UserSettingModel>() : null;
            return model?.FontSize ?? "default";
        }

        public static void SaveFontSize(string fontSize)
        {
            File.WriteAllText(_path, new UserSettingModel { FontSize = fontSize }.ToJSON());
        }
    }
}
