using System.IO;
using System.Linq;

namespace Elnerex.UsageLog.Common.Utilities
{
    /// <summary>
    /// File and folder helpers.
    /// </summary>
    public static class PathUtils
    {
        #region Methods
        /// <summary>
        /// Gets the total size of the files in a folder, in megabytes.
        /// </summary>
        public static double GetFolderSizeInMegabytes(string path)
        {
            return new DirectoryInfo(path).GetFiles().Sum(file => file.Length) / (1024.0 * 1024.0);
        }

        /// <summary>
        /// Deletes the file in a folder that was written to longest ago.
        /// </summary>
        public static void DeleteOldestFile(string path)
        {
            FileInfo oldest = new DirectoryInfo(path).GetFiles()
                .OrderBy(file => file.LastWriteTimeUtc).FirstOrDefault();
            if (oldest != null)
            {
                oldest.Delete();
            }
        }
        #endregion Methods
    }
}
