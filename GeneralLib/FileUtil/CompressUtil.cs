/*
 * Unpacks a zip archive into a folder; ExtractToDirectory throws if a file it would write already
 * exists there.
 */
using System.IO.Compression;

namespace GeneralLib.FileUtil
{
    public static class CompressUtil
    {
        public static void ExtractZip(string zipFile, string targetFolder)
        {
            ZipFile.ExtractToDirectory(zipFile, targetFolder);
        }
    }
}
