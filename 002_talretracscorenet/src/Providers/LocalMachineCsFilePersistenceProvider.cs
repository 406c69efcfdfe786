/*
 * Implements file persistence on the local disk under the local application data folder, storing
 * each object as a JSON text file. Root paths are built from the system code plus, for
 * GetRootPath, the environment code. The context forms cache the first path they build. The Async
 * primitives do their file work synchronously and return completed tasks. Reads of missing files
 * yield default(T), and writes create any missing directories before overwriting the whole file.
 * Two private helpers keep a list of objects in one file, appending by rereading and rewriting it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Providers
{
    public class LocalMachineCsFilePersistenceProvider : CsFilePersistenceProviderBase
    {
        private string _RootPath;
        private string _RootPathWithoutEnvironment;
        
        /// <summary>
        /// Built once, then cached. Later calls return the first path even if a different context
        /// is passed. For system code abc and environment dev it yields
        /// &lt;LocalApplicationData&gt;/abc/dev/ with a trailing separator.
        /// </summary>
        public override string GetRootPath(ICsContext csContext)
        {
            if (_RootPath == null)
            {
                _RootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), csContext.SystemCode);

                if (!_RootPath.Right(1).Equals(Path.DirectorySeparatorChar))
                {
                    _RootPath += Path.DirectorySeparatorChar;
                }

                _RootPath = _RootPath + csContext.CsEnvironmentCodeEnum.ToString() + Path.DirectorySeparatorChar;
            }
            
            return _RootPath;
        }
      
        /// <summary>
        /// Also cached on first use. For system code abc it yields
        /// &lt;LocalApplicationData&gt;/abc/, one level above every environment folder.
        /// </summary>
        public override string GetRootPathWithoutEnvironment(ICsContext csContext)
        {
            if (_RootPathWithoutEnvironment == null)
            {
                _RootPathWithoutEnvironment = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), csContext.SystemCode);

                if (!_RootPathWithoutEnvironment.Right(1).Equals(Path.DirectorySeparatorChar))
                {
                    _RootPathWithoutEnvironment += Path.DirectorySeparatorChar;
                }
            }
            
            return _RootPathWithoutEnvironment;
        }

        /// <summary>
        /// The same path as GetRootPath(csContext), built from the system code and environment
        /// given, and not cached.
        /// </summary>
        public override string GetRootPath(string csSystemCode, bool isDebugging, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum)
        {
            // Path.Combine joins the three parts, and the separator is appended so callers can
            // concatenate file names directly.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), csSystemCode, csEnvironmentCodeEnum.ToString()) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Directories CAN be SubDirectories... e.g. songs/Pink Floyd
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public override async Task<bool> CheckFileExistsAsync(ICsContext csContext, string path, string fileName)
        {
            // fileName may contain subdirectories, which Path.Combine keeps as part of the checked
            // path.
            FileInfo fileInfo = new FileInfo(Path.Combine(path, fileName));
            
            return fileInfo.Exists;
        }

        public override async Task<bool> CheckDirectoryExistsAsync(ICsContext csContext, string path)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);

            return directoryInfo.Exists;
        }

        public override async Task CreateDirectoryAsync(ICsContext csContext, string path)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            
            if (!directoryInfo.Exists)
            {
                // Create also makes any missing parent directories. The Exists check makes
                // repeated calls harmless.
                directoryInfo.Create();
            }
        }

        public override async Task DeleteFileAsync(ICsContext csContext, string path, string fileName)
        {
            FileInfo fileInfo = new FileInfo(Path.Combine(path, fileName));
            
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }
        }

        /// <summary>
        /// Get an object of T from a given file...
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="csContext"></param>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public override async Task<T> GetObjectFromFileAsync<T>(ICsContext csContext, string path, string fileName)
        {
            // Stays default(T) when the file is missing, so callers must handle null for reference
            // types.
            T result = default(T);

            FileInfo fileInfo = new FileInfo(Path.Combine(path, fileName)); 

            if (fileInfo.Exists)
            {
                // FileInfo splits the combined path again, so a fileName with subdirectories is
                // resolved to its real folder and bare name.
                result = DeSerializeObjectFromDisk<T>(csContext, fileInfo.Directory?.FullName, fileInfo.Name); 
            } 
            
            return result;
        }    
        
        public override async Task SaveObjectToFileAsync<T>(ICsContext csContext, string path, string fileName, T objectToSave)
        {
            FileInfo fileInfo = new FileInfo(Path.Combine(path, fileName)); 
            
            // Only path itself is created here. A subdirectory inside fileName is created by
            // SerializeObjectAndWriteToDisk. For example, path root with fileName a/b.json creates
            // root here and root/a there.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            
            SerializeObjectAndWriteToDisk(csContext, objectToSave, fileInfo.Directory?.FullName, fileInfo.Name);   
        } 

        private T DeSerializeObjectFromDisk<T>(ICsContext csContext, string directory, string fileName)
        {     
            T result = default(T);
        
            // A trailing separator is added before combining; Path.Combine gives the same full
            // path either way.
            if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                directory += Path.DirectorySeparatorChar;
            }

            string fullFilePath = Path.Combine(directory, fileName);
            
            if (File.Exists(fullFilePath))
            {
                string json = File.ReadAllText(fullFilePath);
                result = CsSerializationHelper.SharedInstance.DeSerializeObject<T>(json);
            }

            return result;
        }
        
        private List<T> DeSerializeObjectsFromDisk<T>(ICsContext csContext, string directory, string fileName)
        {      
            List<T> result = new List<T>();
        
            // Creates the directory even on a read, so reading leaves an empty folder behind when
            // nothing existed.
            Directory.CreateDirectory(directory);

            string fullFilePath = Path.Combine(directory, fileName); 
            
            if (File.Exists(fullFilePath))
            {
                string json = File.ReadAllText(fullFilePath);
                result = CsSerializationHelper.SharedInstance.DeSerializeObject<List<T>>(json);
            }

            return result;
        }

        private void SerializeObjectAndWriteToDisk<T>(ICsContext csContext, T objectToWrite, string directory, string fileName)
        {
            Directory.CreateDirectory(directory);

            string fullFilePath = Path.Combine(directory, fileName);

            string json = CsSerializationHelper.SharedInstance.SerializeObject(objectToWrite);
            // Returns without writing when a non-null object serializes to null, leaving any
            // earlier file untouched.
            if (json == null && objectToWrite != null) { return; }
            
            // WriteAllText replaces the entire file; nothing from an earlier version is kept.
            File.WriteAllText(fullFilePath, json);
        }      
        
        /// <summary>
        /// Appends one object to a JSON list stored in the file. It reads the whole list, adds the
        /// object and rewrites the file, so the cost grows with the list size.
        /// </summary>
        private void SerializeObjectsAndWriteToDisk<T>(ICsContext csContext, T objectToWrite, string directory, string fileName)
        {
            Directory.CreateDirectory(directory);

            string fullFilePath = Path.Combine(directory, fileName);

            if (File.Exists(fullFilePath))
            {
                string json = File.ReadAllText(fullFilePath);
                List<T> objects = CsSerializationHelper.SharedInstance.DeSerializeObject<List<T>>(json);
                objects.Add(objectToWrite);

                string json2 = CsSerializationHelper.SharedInstance.SerializeObject(objects);
                if (json2 == null) { return; }
                File.WriteAllText(fullFilePath, json2);
            }
            else
            {
                // When no file exists, the list starts with just this object, so the first call
                // writes a one-element array.
                List<T> objects = new List<T>();
                objects.Add(objectToWrite);
                
                string json2 = CsSerializationHelper.SharedInstance.SerializeObject(objects);
                File.WriteAllText(fullFilePath, json2);
            }
        }
    }
}
