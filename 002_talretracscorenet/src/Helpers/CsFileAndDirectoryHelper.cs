/*
 * Static file helpers: a recursive directory copy, a delete of files by extension in one
 * directory, and a reader that returns an embedded assembly resource as text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Helpers
{
    public class CsFileAndDirectoryHelper
    {
        #region Public Methods

        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs, bool overwriteExistingFiles)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirName);

            if (!directoryInfo.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // The subdirectory list is read before the destination is created. A destination made
            // inside the source is therefore not picked up as a source subdirectory at this level.
            DirectoryInfo[] directories = directoryInfo.GetDirectories();

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            FileInfo[] files = directoryInfo.GetFiles();

            foreach (FileInfo file in files)
            {
                // This path points into the destination directory, under the source file's name.
                string sourceFilePath = Path.Combine(destDirName, file.Name);

                // With overwriteExistingFiles false, an existing target file makes CopyTo throw,
                // which stops the copy partway.
                file.CopyTo(sourceFilePath, overwriteExistingFiles);
            }

            if (copySubDirs)
            {
                foreach (DirectoryInfo subDirectory in directories)
                {
                    string temppath = Path.Combine(destDirName, subDirectory.Name);

                    // Each level passes both flags down, so overwriting applies at every depth.
                    DirectoryCopy(subDirectory.FullName, temppath, copySubDirs, overwriteExistingFiles);
                }
            }
        }

        public static void FilesDeleteInDirectory(string sourceDirName, string fileExtension)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirName);

            if (!directoryInfo.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            FileInfo[] files = directoryInfo.GetFiles();

            foreach (FileInfo file in files)
            {
                // Only files directly in this directory are checked, and the match is
                // case-sensitive: the extension "log" removes "a.log" but not "a.LOG".
                if (file.Name.EndsWith("." + fileExtension))
                {
                    file.Delete();
                }
            }
        }

        public static string GetEmbeddedFile(Assembly assembly, string nameSpace, string fileName)
        {
            // The resource name is nameSpace, a dot and fileName; for example, "Res" and "q.sql"
            // look up "Res.q.sql".
            using (Stream stream = assembly.GetManifestResourceStream(nameSpace + "." + fileName))
            {
                if (stream == null)
                {
                    throw new CsBreakoutException("Embedded resource could not be found!");
                }

                // ASCIIEncoding.UTF8 is the inherited Encoding.UTF8, so the text is decoded as
                // UTF-8.
                using (StreamReader streamReader = new StreamReader(stream, ASCIIEncoding.UTF8))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        #endregion // Public Methods
    }
}
