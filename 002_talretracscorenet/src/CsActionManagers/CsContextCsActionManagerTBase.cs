/*
 * Resolves and caches ICsContext instances by a string key that is stored once per installation.
 * The key is read from file persistence through an ICsFilePersistenceProvider taken from
 * SimpleIoc. When the custom properties are IServerCsCustomProperties, the key is read from that
 * object instead, and a new Guid key is generated and stored when none exists. Contexts are cached
 * as keyed SimpleIoc registrations: the assembly overload of GetCachedCsContextAsync finds one or
 * builds it through the abstract GetNewCsContextAsync and registers it. The byte-array and string
 * overloads only look up a context already registered under a key, the byte-array one first
 * turning its payload back into a key.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagers
{
    public abstract class CsContextCsActionManagerTBase : CsActionManagerTBase<ICsContext>, ICsContextCsActionManager
    {
        /// <summary>
        /// Name of the file that holds the context key. The get and set methods both use it under
        /// the same root path, so they read and write the same stored key.
        /// </summary>
        private readonly string _CSCFileName = "X";
        protected CsContextCsActionManagerTBase() { }

        /// <summary>
        /// Subclasses build a fresh context for the key. GetCachedCsContextAsync calls this only
        /// when no context is registered under that key, and it registers the result itself unless
        /// one was registered in the meantime.
        /// </summary>
        public abstract Task<ICsContext> GetNewCsContextAsync(
            string csContextKey,
            System.Reflection.Assembly assembly, 
            string nameSpace,
            CsDataRegionCodeEnum csDataRegionCodeEnum,
            CsEnvironmentCodeEnum csEnvironmentCodeEnum,
            bool isServer,
            ICsCustomProperties csCustomProperties,
            string originUrlCors = "");

        /// <summary>
        /// Returns null when no key has been stored yet, which makes the assembly overload of
        /// GetCachedCsContextAsync generate and store a new one.
        /// </summary>
        public async Task<string> GetStoredCsContextKeyAsync(
            string csSystemCode,
            bool isDebugging,
            CsEnvironmentCodeEnum csEnvironmentCodeEnum,
            ICsCustomProperties csCustomProperties)
        {
            string csContextKey = null;

            // In Blazor?
            if (csCustomProperties is IServerCsCustomProperties serverCsCustomProperties == false)
            {
                // No.
                // Get the file persistence provider from the IoC.
                ICsFilePersistenceProvider iCsFilePersistenceProvider =
                    SimpleIoc.Default.GetInstanceWithoutCaching<ICsFilePersistenceProvider>();
                // Without the provider there is nowhere to read the key from, so the lookup stops
                // with an exception instead of returning null.
                if (iCsFilePersistenceProvider == null)
                {
                    throw new CsBreakoutException(
                        "there is NOT a ICsFilePersistenceProvider in the IoC!");
                }

                // Get the root path using the type of persistence registered.
                string rootPath = iCsFilePersistenceProvider.GetRootPath(
                    csSystemCode, isDebugging, csEnvironmentCodeEnum);

                // Does file exist?
                bool fileCheck = await iCsFilePersistenceProvider.CheckFileExistsAsync(
                    null, rootPath, this._CSCFileName);
                // When the file is absent, csContextKey stays null.
                if (fileCheck)
                {
                    // Exists...

                    // Load the csContextKey off file persistence.
                    csContextKey = await iCsFilePersistenceProvider.GetSavedFileOfTAsync<string>(
                        csSystemCode, isDebugging, rootPath, this._CSCFileName, csCustomProperties);
                }
            }
            else
            {
                // Yes, on server.
                csContextKey = serverCsCustomProperties.CsContextKey;
            }

            return csContextKey;
        }

        /// <summary>
        /// Writes to the same place GetStoredCsContextKeyAsync reads from, chosen by the same type
        /// test. Both completing branches set the result to true, so false is not returned;
        /// problems surface as exceptions instead.
        /// </summary>
        public async Task<bool> SetStoredCsContextKeyAsync(
            string csSystemCode,
            bool isDebugging,
            CsEnvironmentCodeEnum csEnvironmentCodeEnum,
            string csContextKey,
            ICsCustomProperties csCustomProperties)
        {
            bool csContextKeySaved = false;

            // In Blazor?
            if (csCustomProperties is IServerCsCustomProperties serverCsCustomProperties == false)
            {
                // No.

                // Get the file persistence provider from the IoC.
                ICsFilePersistenceProvider iCsFilePersistenceProvider =
                    SimpleIoc.Default.GetInstanceWithoutCaching<ICsFilePersistenceProvider>();
                if (iCsFilePersistenceProvider == null)
                {
                    throw new CsBreakoutException(
                        "there is NOT a ICsFilePersistenceProvider in the IoC!");
                }

                // Get the root path using the type of persistence registered.
                string rootPath = iCsFilePersistenceProvider.GetRootPath(
                    csSystemCode, isDebugging, csEnvironmentCodeEnum);

                // Store in Permanent File System.
                await iCsFilePersistenceProvider.SaveFileOfTAsync<string>(
                    csSystemCode, isDebugging, rootPath, this._CSCFileName, csContextKey, csCustomProperties);
                csContextKeySaved = true;
            }
            else
            {
                // Yes, on server.
                serverCsCustomProperties.CsContextKey = csContextKey;
                csContextKeySaved = true;
            }

            return csContextKeySaved;
        }

        /// <summary>
        /// Turns a serialized key payload back into a key string and hands it to the string
        /// overload. The bytes are UTF-8 text of a serialized CsCryptedFile when an
        /// ICsCryptionProvider is registered, or of a CsRegularFile otherwise. In both cases the
        /// inner data is itself a serialized string.
        /// </summary>
        public async Task<ICsContext> GetCachedCsContextAsync(
            byte[] csContextKeyByteArray, 
            ICsCustomProperties csCustomProperties, 
            string originUrlCors = "")
        {
            if (csContextKeyByteArray == null || csContextKeyByteArray.Length == 0)
            {
                throw new CsBreakoutException($"GetCachedCsContextAsync: csContextKeyByteArray is null or empty!");
            }

            string csContextKey = null;
            if (csContextKeyByteArray == null || csContextKeyByteArray.Length == 0)
            {
                throw new CsBreakoutException(
                    "csContextKeyByteArray is NULL or ZERO length!");
            }
            else
            {
                string csContextKeyEncryptedString = System.Text.Encoding.UTF8.GetString(csContextKeyByteArray);
                if (string.IsNullOrWhiteSpace(csContextKeyEncryptedString))
                {
                    throw new CsBreakoutException($"csContextKeyEncryptedString is null or empty");
                }

                // If there is ICsCrytionProvider registered, then it was encrypted.
                if (SimpleIoc.Default.IsRegistered<ICsCryptionProvider>() == true)
                {
                    ICsCryptionProvider csCryptionProvider = SimpleIoc.Default.GetInstanceWithoutCaching<ICsCryptionProvider>();

                    CsCryptedFile csCryptedFile =
                        CsSerializationHelper.SharedInstance.DeSerializeObject<CsCryptedFile>(csContextKeyEncryptedString);
                    // An invalid wrapper means no key can be recovered, so this throws instead of
                    // passing a null key on.
                    if (CsCryptedFile.IsValid(csCryptedFile))
                    {
                        CsDecryptedData csCryptableFile = await csCryptionProvider.DecryptAsync(null, csCryptedFile);
                        // The decrypted bytes are read back as text, and that text is deserialized
                        // once more to get the key string.
                        string tStringFromCryptFile = csCryptableFile.GetDataArrayAsString();

                        csContextKey =
                            CsSerializationHelper.SharedInstance.DeSerializeObject<string>(tStringFromCryptFile);
                    }
                    else
                    {
                        throw new CsBreakoutException(
                            "csContextKey could not be determined!");
                    }
                }
                else
                {
                    CsRegularFile csRegularFile = CsSerializationHelper.SharedInstance.DeSerializeObject<CsRegularFile>(csContextKeyEncryptedString);
                    csContextKey =
                        CsSerializationHelper.SharedInstance.DeSerializeObject<string>(csRegularFile.StringData);
                }
            }

            return await this.GetCachedCsContextAsync(csContextKey, csCustomProperties, originUrlCors);
        }

        /// <summary>
        /// Only looks up an existing registration and does not create a context, so an unknown key
        /// throws. It runs synchronously and wraps the result in a completed task.
        /// </summary>
        public Task<ICsContext> GetCachedCsContextAsync(
            string csContextKey, ICsCustomProperties csCustomProperties, string originUrlCors = "")
        {
            CsLogHelper.Log(CsLogTypeEnum.INFO, true, this.ClassName, "GetCachedCsContextAsync", "ENTERED");

            if (string.IsNullOrEmpty(csContextKey))
            {
                throw new CsBreakoutException(
                    "csContextKey CANNOT be NULL!");
            }

            ICsContext csContextCached = null;

            bool isRegistered1 = SimpleIoc.Default.IsRegistered<ICsContext>(csContextKey);
            if (isRegistered1 == true)
            {
                    csContextCached = SimpleIoc.Default.GetInstanceWithoutCaching<ICsContext>(csContextKey);

                    // Unlike GetCachedCsContextFromIoC, this keeps the cached context's current
                    // properties and CORS origin when null or blank values are passed.
                    if (csCustomProperties != null)
                    {
                        csContextCached.CsCustomProperties = csCustomProperties;
                    }
                    if (string.IsNullOrWhiteSpace(originUrlCors) == false)
                    {
                        csContextCached.OriginUrlCors = originUrlCors;
                    }
            }
            else
            {
                throw new CsBreakoutException(
                    "ICsContext could not be found the IoC with that csContextKey!");
            }

            CsLogHelper.Log(CsLogTypeEnum.INFO, true, this.ClassName, "GetCachedCsContextAsync", "EXITING");
            return Task.FromResult(csContextCached);
        }

        public async Task<ICsContext> GetCachedCsContextAsync(
            System.Reflection.Assembly assembly, 
            string nameSpace,
            string csSystemCode,
            bool isDebugging,
            bool isServer,
            ICsCustomProperties csCustomProperties,
            string originUrlCors = "")
        {
            CsLogHelper.Log(CsLogTypeEnum.INFO, isDebugging, this.ClassName, "GetCachedCsContextAsync", "ENTERED");

            ICsConfigurationProvider iCsConfigurationProvider = 
                SimpleIoc.Default.GetInstanceWithoutCaching<ICsConfigurationProvider>();
            if (iCsConfigurationProvider == null)
            {
                throw new CsBreakoutException(
                    "You must register a ICsContextCsActionManager!");
            }

            // Environment and data region come from the configuration provider for the given
            // assembly and namespace. The environment also selects the root path where the key
            // file lives.
            CsEnvironmentCodeEnum csEnvironmentCodeEnum = iCsConfigurationProvider.GetCsEnvironmentCodeEnum(
                assembly, nameSpace);
            CsDataRegionCodeEnum csDataRegionCodeEnum = iCsConfigurationProvider.GetCsDataRegionCodeEnum(
                assembly, nameSpace);

            // Check to see if there is a stored csContexKey.
            string csContextKey = await this.GetStoredCsContextKeyAsync(
                csSystemCode, isDebugging, csEnvironmentCodeEnum, csCustomProperties);
            // On a first run no key file exists, so the lookup returns null, and a Guid string is
            // generated and saved. Later runs read that same Guid back and so reach the same
            // registered context.
            if (string.IsNullOrEmpty(csContextKey))
            {
                // No, Generate.
                csContextKey = Guid.NewGuid().ToString();
                // And Store.
                await this.SetStoredCsContextKeyAsync(
                    csSystemCode, isDebugging, csEnvironmentCodeEnum, csContextKey, csCustomProperties);
            }

            ICsContext csContext = null;

            bool isRegistered1 = SimpleIoc.Default.IsRegistered<ICsContext>(csContextKey);
            if (isRegistered1 == true)
            {
                csContext = GetCachedCsContextFromIoC(csCustomProperties, originUrlCors, csContextKey);
            }
            else
            {
                // The new context is built before anything is registered, and the registration is
                // checked again after this await.
                ICsContext newCsContext = await this.GetNewCsContextAsync(
                    csContextKey, assembly, nameSpace, csDataRegionCodeEnum, csEnvironmentCodeEnum,
                    isServer, csCustomProperties, originUrlCors);

                // If the key was registered while the new context was being built, the registered
                // instance is used and newCsContext is dropped, so the key keeps a single context.
                if (SimpleIoc.Default.IsRegistered<ICsContext>(csContextKey) == true)
                {
                    csContext = GetCachedCsContextFromIoC(csCustomProperties, originUrlCors, csContextKey);
                }
                else
                {
                    // Add element to Cache.
                    SimpleIoc.Default.Register<ICsContext>(
                        factory: () => newCsContext,
                        key: csContextKey,
                        createInstanceImmediately: true);
                    CsLogHelper.Log(CsLogTypeEnum.WARNING, isDebugging, this.ClassName,
                        "GetCachedCsContextAsync", "CALLED: SimpleIoc.Default.Register<ICsContext>" +
                        "(factory: () => newCsContext, createInstanceImmediately: true, key: csContextKey);");

                    // The factory closes over newCsContext, so each later
                    // GetInstanceWithoutCaching lookup for this key yields this same object.
                    csContext = newCsContext;
                }
            }

            CsLogHelper.Log(CsLogTypeEnum.INFO, isDebugging, this.ClassName, "GetCachedCsContextAsync", "EXITING");
            return csContext;
        }

        /// <summary>
        /// Overwrites the context's custom properties and CORS origin with the given values
        /// unconditionally, null or empty ones included. The latest caller's values therefore
        /// replace earlier ones on the shared registered instance.
        /// </summary>
        private static ICsContext GetCachedCsContextFromIoC(ICsCustomProperties csCustomProperties, string originUrlCors, string csContextKey)
        {
            ICsContext csContext = SimpleIoc.Default.GetInstanceWithoutCaching<ICsContext>(csContextKey);
            csContext.CsCustomProperties = csCustomProperties;
            csContext.OriginUrlCors = originUrlCors;
            return csContext;
        }
    }
}
