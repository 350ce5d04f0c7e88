/*
 * Reports whether a file can be opened for reading with no sharing allowed. This fails while
 * another handle holds the file open.
 */
using System.IO;

namespace VELRATO.TorvoVio.AndroidApp.FileSystem
{
    public static class Utility
    {
        public static bool FileCanBeOpened(string fileName)
        {
            try
            {
                using (File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                // A missing file or folder also ends up here, since those exceptions are
                // IOExceptions; other errors are not caught.
                return false;
            }
        }
    }
}
