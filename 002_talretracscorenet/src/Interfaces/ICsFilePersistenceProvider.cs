/*
 * Abstracts file storage under a root path. It checks, creates and deletes files and directories,
 * and saves and reads objects of any type by path and file name. Most operations take an
 * ICsContext and are asynchronous. GetRootPath has two forms, with or without the environment in
 * the path.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsFilePersistenceProvider
    {
        string GetRootPath(ICsContext csContext);
        string GetRootPathWithoutEnvironment(ICsContext csContext);
        Task<bool> CheckFileExistsAsync(ICsContext csContext, string path, string fileName);
        Task<bool> CheckDirectoryExistsAsync(ICsContext csContext, string path);
        Task CreateDirectoryAsync(ICsContext csContext, string path);
        Task<T> GetObjectFromFileAsync<T>(ICsContext csContext, string path, string fileName);
        Task SaveObjectToFileAsync<T>(ICsContext csContext, string path, string fileName, T objectToSave);
        Task DeleteFileAsync(ICsContext csContext, string path, string fileName);
        Task SaveFileOfTAsync<T>(ICsContext csContext, string path, string fileName, T toSave);
        Task<T> GetSavedFileOfTAsync<T>(ICsContext csContext, string path, string fileName);
        Task DeleteFileOfTAsync<T>(ICsContext csContext, string path, string fileName);
        /// <summary>
        /// Context-free forms for the stored context key, which is read and written before any
        /// context exists.
        /// </summary>
        string GetRootPath(string csSystemCode, bool isDebugging, talretra.cs.core.net.Enums.CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum);
        Task SaveFileOfTAsync<T>(string csSystemCode, bool isDebugging, string path, string fileName, T toSave, ICsCustomProperties csCustomProperties);
        Task<T> GetSavedFileOfTAsync<T>(string csSystemCode, bool isDebugging, string path, string fileName, ICsCustomProperties csCustomProperties);
    }
}
