/*
 * Stores and loads typed objects as files. Each object is wrapped either in an encrypted envelope
 * or in a plain JSON string, then handed to abstract file primitives that subclasses implement.
 * The context forms choose encryption from the context's server configuration and use the
 * context's own persistence and crypto providers. The context-free forms choose encryption by
 * whether an ICsCryptionProvider is registered in SimpleIoc, and call this instance with a null
 * context. Both families log entry, success and exit, and on any failure delete the target file
 * before rethrowing.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.Providers
{
    public abstract class CsFilePersistenceProviderBase : ICsFilePersistenceProvider
    {
        private string _ClassName;

        public abstract string GetRootPath(ICsContext csContext);
        
        public abstract string GetRootPathWithoutEnvironment(ICsContext csContext);
        

        /// <summary>
        /// Holds the concrete subclass's name, for example LocalMachineCsFilePersistenceProvider,
        /// as the log source. It is computed once through GetType and cached in _ClassName.
        /// </summary>
        private string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = GetType().Name;
                }

                return _ClassName;
            }
        }

        

        /// <summary>
        /// Writes toSave at path/fileName, encrypted or as JSON depending on
        /// csContext.CsServerConfiguration, overwriting whatever the primitive replaces.
        /// </summary>
        public async Task SaveFileOfTAsync<T>(ICsContext csContext, string path, string fileName, T toSave)
        {
            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "SaveFileOfTAsync", "ENTERED");

                // The server configuration flag picks the envelope, so a later read must see the
                // same flag to unwrap the file it finds.
                if (csContext.CsServerConfiguration.IsAdditionalEncryptionEnabled)
                {
                    // The crypto provider receives the object itself, not its JSON, and returns
                    // the data stored in CsCryptedFile.
                    var csEncryptedData = await csContext.CsCryptionProvider.EncryptAsync(csContext, toSave);
                     
                    var cryptedFile = new CsCryptedFile
                    {
                        CsEncryptedData = csEncryptedData
                    };

                    // Writes through the context's persistence provider rather than this instance,
                    // so the provider registered on the context decides where and how bytes land.
                    await csContext.CsFilePersistenceProvider.SaveObjectToFileAsync(csContext, path, fileName, cryptedFile);
                }
                else
                {
                    string json = CsSerializationHelper.SharedInstance.SerializeObject(toSave);
                    // If serialization yields null for a non-null object, nothing is written. The
                    // method returns without logging SUCCESSFUL, though finally still logs EXITED.
                    if (json == null && toSave != null) { return; }
                    
                    var regularFile = new CsRegularFile
                    {
                        StringData = json
                    };

                    await csContext.CsFilePersistenceProvider.SaveObjectToFileAsync(csContext, path, fileName, regularFile);
                }
                
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "SaveFileOfTAsync", "SUCCESSFUL");
            }
            catch (Exception e)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, "SaveFileOfTAsync", null, e);
                    
                // Any failure removes the target file, so a half-written or unreadable file is not
                // left behind. The bare throw then rethrows the original exception with its stack
                // trace.
                await DeleteFileOfTAsync<T>(csContext, path, fileName);

                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "SaveFileOfTAsync", "EXITED");
            }
        }  
        
        /// <summary>
        /// Reads back what SaveFileOfTAsync wrote under the same encryption setting. It returns
        /// default(T) when the encrypted envelope fails CsCryptedFile.IsValid.
        /// </summary>
        public async Task<T> GetSavedFileOfTAsync<T>(ICsContext csContext, string path, string fileName)
        {      
            T result = default(T);
            
            try
            {  
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetSavedFileOfTAsync", "ENTERED");
                
                if (csContext.CsServerConfiguration.IsAdditionalEncryptionEnabled)
                {
                    // Loads the raw envelope first. Decryption happens only after the envelope
                    // passes validation.
                    var csCryptedFile = await csContext.CsFilePersistenceProvider.GetObjectFromFileAsync<CsCryptedFile>(csContext, path, fileName);

                    if (CsCryptedFile.IsValid(csCryptedFile)) 
                    {
                        var csDecryptedData = await csContext.CsCryptionProvider.DecryptAsync(csContext, csCryptedFile); 

                        // Turns the decrypted data into the JSON text that is then deserialized to
                        // T.
                        string combined = csDecryptedData.GetDataArrayAsString();
                    
                        result = CsSerializationHelper.SharedInstance.DeSerializeObject<T>(combined);
                    }
                }
                else
                {
                    var regularFile = await csContext.CsFilePersistenceProvider.GetObjectFromFileAsync<CsRegularFile>(csContext, path, fileName);
                    result = CsSerializationHelper.SharedInstance.DeSerializeObject<T>(regularFile.StringData);
                }
                
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetSavedFileOfTAsync", "SUCCESSFUL");
            }
            catch (Exception e)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, "GetSavedFileOfTAsync", null, e);
                
                // A read failure also deletes the stored file, so the data is gone after this
                // throws.
                await DeleteFileOfTAsync<T>(csContext, path, fileName);

                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetSavedFileOfTAsync", "EXITED");
            }

            return result;
        }
        
        
        /// <summary>
        /// Checks existence first so that calling this on a missing file does nothing. Both
        /// operations go through the context's persistence provider.
        /// </summary>
        public async Task DeleteFileOfTAsync<T>(ICsContext csContext, string path, string fileName)
        {
            if (await csContext.CsFilePersistenceProvider.CheckFileExistsAsync(csContext, path, fileName))
            {
                await csContext.CsFilePersistenceProvider.DeleteFileAsync(csContext, path, fileName);
            }
        }

        
        
        /// <summary>
        /// The context-free forms serve the stored context key, which is read and written before
        /// any context exists. The file is encrypted when an ICsCryptionProvider is registered, the
        /// same rule CsContextCsActionManagerTBase reads a key given as bytes by.
        /// </summary>
        public abstract string GetRootPath(string csSystemCode, bool isDebugging, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum);

        /// <summary>
        /// Context-free save: encryption follows the SimpleIoc registration, and every call below
        /// receives a null context.
        /// </summary>
        public async Task SaveFileOfTAsync<T>(string csSystemCode, bool isDebugging, string path, string fileName, T toSave, ICsCustomProperties csCustomProperties)
        {
            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, isDebugging, ClassName, "SaveFileOfTAsync", "ENTERED");

                if (SimpleIoc.Default.IsRegistered<ICsCryptionProvider>())
                {
                    // The crypto provider is resolved from SimpleIoc on each call and given a null
                    // context, so it must work without one.
                    var csEncryptedData = await SimpleIoc.Default.GetInstanceWithoutCaching<ICsCryptionProvider>().EncryptAsync(null, toSave);
                    // Uses this instance's own SaveObjectToFileAsync, unlike the context form,
                    // which uses the context's provider.
                    await SaveObjectToFileAsync(null, path, fileName, new CsCryptedFile { CsEncryptedData = csEncryptedData });
                }
                else
                {
                    string json = CsSerializationHelper.SharedInstance.SerializeObject(toSave);
                    if (json == null && toSave != null) { return; }
                    await SaveObjectToFileAsync(null, path, fileName, new CsRegularFile { StringData = json });
                }

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, isDebugging, ClassName, "SaveFileOfTAsync", "SUCCESSFUL");
            }
            catch (Exception e)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, isDebugging, ClassName, "SaveFileOfTAsync", null, e);

                // Performs the same cleanup as DeleteFileOfTAsync, but through this instance's
                // primitives with a null context.
                if (await CheckFileExistsAsync(null, path, fileName))
                {
                    await DeleteFileAsync(null, path, fileName);
                }

                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, isDebugging, ClassName, "SaveFileOfTAsync", "EXITED");
            }
        }

        /// <summary>
        /// Context-free read. It must match the registration state at save time, or the stored
        /// envelope type will not match the one read here.
        /// </summary>
        public async Task<T> GetSavedFileOfTAsync<T>(string csSystemCode, bool isDebugging, string path, string fileName, ICsCustomProperties csCustomProperties)
        {
            T result = default(T);

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, isDebugging, ClassName, "GetSavedFileOfTAsync", "ENTERED");

                if (SimpleIoc.Default.IsRegistered<ICsCryptionProvider>())
                {
                    var csCryptedFile = await GetObjectFromFileAsync<CsCryptedFile>(null, path, fileName);
                    if (CsCryptedFile.IsValid(csCryptedFile))
                    {
                        var csDecryptedData = await SimpleIoc.Default.GetInstanceWithoutCaching<ICsCryptionProvider>().DecryptAsync(null, csCryptedFile);
                        result = CsSerializationHelper.SharedInstance.DeSerializeObject<T>(csDecryptedData.GetDataArrayAsString());
                    }
                }
                else
                {
                    var regularFile = await GetObjectFromFileAsync<CsRegularFile>(null, path, fileName);
                    result = CsSerializationHelper.SharedInstance.DeSerializeObject<T>(regularFile.StringData);
                }

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, isDebugging, ClassName, "GetSavedFileOfTAsync", "SUCCESSFUL");
            }
            catch (Exception e)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, isDebugging, ClassName, "GetSavedFileOfTAsync", null, e);

                // A failed read deletes the file before the exception is rethrown.
                if (await CheckFileExistsAsync(null, path, fileName))
                {
                    await DeleteFileAsync(null, path, fileName);
                }

                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, isDebugging, ClassName, "GetSavedFileOfTAsync", "EXITED");
            }

            return result;
        }

        /// <summary>
        /// The file primitives below receive a null context from the context-free forms, so
        /// implementations used there must not rely on it.
        /// </summary>
        public abstract Task<bool> CheckFileExistsAsync(ICsContext csContext, string path, string fileName);

        public abstract Task<bool> CheckDirectoryExistsAsync(ICsContext csContext, string path);

        public abstract Task CreateDirectoryAsync(ICsContext csContext, string path);

        public abstract Task<T> GetObjectFromFileAsync<T>(ICsContext csContext, string path, string fileName);

        public abstract Task SaveObjectToFileAsync<T>(ICsContext csContext, string path, string fileName, T objectToSave);

        public abstract Task DeleteFileAsync(ICsContext csContext, string path, string fileName);
    }
}
