/*
 * Copies a folder's files into a target folder, overwriting files of the same name, and, when
 * asked, recurses depth-first into every subfolder.
 */
using System.IO;

namespace GeneralLib.FileUtil
{
    public static class DirectoryUtil
    {
        public static void CopyDirectory(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
                throw new DirectoryNotFoundException("Source directory does not exist: " + sourceDirName);

            // CreateDirectory does nothing if the folder already exists, so copying into an
            // existing folder merges the two.
            Directory.CreateDirectory(destDirName);
            foreach (FileInfo file in dir.GetFiles())
                file.CopyTo(Path.Combine(destDirName, file.Name), true);

            // Nested calls always pass true, so asking for subfolders copies every depth.
            if (copySubDirs)
                foreach (DirectoryInfo subDir in dir.GetDirectories())
                    CopyDirectory(subDir.FullName, Path.Combine(destDirName, subDir.Name), true);
        }
    }
}
