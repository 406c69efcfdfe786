/*
 * Copies a directory tree file by file, recursing into subdirectories only when asked, and deletes
 * files in one directory by extension. Both methods throw DirectoryNotFoundException when the
 * source directory is missing.
 */
using System;
using System.IO;

namespace talretra.cs.core.net.Helpers
{
    public class FileAndDirectoryHelper
    {
       public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs, bool overwriteExistingFiles)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // Subdirectories are listed before the destination is created, so a destination nested
            // inside the source is not copied into itself.
            DirectoryInfo[] dirs = dir.GetDirectories();
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            var files = dir.GetFiles();
            foreach (var file in files)
            {
                string tempPath = Path.Combine(destDirName, file.Name);
                // When overwriteExistingFiles is false, CopyTo throws IOException if the target
                // file already exists.
                file.CopyTo(tempPath, overwriteExistingFiles);
            }

            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs, overwriteExistingFiles);
                }
            }
        }
        public static void FilesDeleteInDirectory(string sourceDirName, string fileExtension)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            var files = dir.GetFiles();
            foreach (var file in files)
            {
                // Matches on the name's ending, so "txt" deletes a.txt but not a.txt.bak, and only
                // top-level files are touched.
                if (file.Name.EndsWith("." + fileExtension)) file.Delete();
            }
        }
    }
}
