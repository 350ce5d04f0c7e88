using System.IO;

namespace VELRATO.TorvoVio.AndroidApp.FileSystem
{
    public static class FileHelper
    {
        /// <summary>
        /// Returns early when the directory already exists.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            if (Directory.Exists(path))
                return;

            Directory.CreateDirectory(path);

        }

        public static void CreateFile(string path)
        {
            if (File.Exists(path))
                return;

            // Dispose releases the handle at once so the new empty file can be opened elsewhere.
            File.Create(path).Dispose();
        }
    }
}
