using System;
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

        /// <summary>
        /// Makes the named file, and the app's own (personal) folder it goes in, when missing;
        /// returns the file's path.
        /// </summary>
        public static string CreatePersonalFile(string fileName)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify);
            CreateDirectory(folder);

            var path = Path.Combine(folder, fileName);
            CreateFile(path);
            return path;
        }
    }
}
