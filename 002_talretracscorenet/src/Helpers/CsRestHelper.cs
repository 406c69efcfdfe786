/*
 * Converts between service payloads and CsRestString envelopes, adding a layer of encryption when
 * the server configuration's IsAdditionalEncryptionEnabled flag is set. Outgoing results are
 * serialized to JSON with the shared serializer settings and wrapped in a CsRestString. With
 * encryption on, that wrapper is encrypted and re-wrapped, so the receiving side decrypts, parses
 * the inner CsRestString and then parses its EncryptedString into the model. Each conversion
 * method logs entry, success and exit through CsLogHelper under the class name, and logs and
 * rethrows failures. GetByAspectNamesAndValuesAsync instead turns any failure into an error
 * envelope via ProcessExceptionAndReturnCsRestStringAsync.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using System.Linq;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Helpers
{
    public class CsRestHelper
    {
        private static CsRestHelper _SharedInstance;
        /// <summary>
        /// The private constructor means code outside this class can obtain an instance only
        /// through SharedInstance.
        /// </summary>
        private CsRestHelper() { }
        public static CsRestHelper SharedInstance {
            get {
                // Created on first access and reused; the only state the helper keeps is the
                // cached class name, so sharing one instance carries nothing between calls.
                if (_SharedInstance == null)
                {
                    _SharedInstance = new CsRestHelper();
                }
                return _SharedInstance;
            }
        }
        string _ClassName;
        private string ClassName {
            get {
                // Computed once from the running instance and reused as the source name on every
                // log line.
                if(string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = GetType().Name;                
                }
                return _ClassName;
            }
        }
        /// <summary>
        /// Turns an incoming CsRestString into a T. With encryption on, the whole envelope is
        /// decrypted with the context's cryption provider, the text is parsed as a second
        /// CsRestString, and that one's EncryptedString is parsed as T. With encryption off, the
        /// outer EncryptedString already holds T's JSON.
        /// </summary>
        public async Task<T> DecryptCsRestStringAndReturnModelAsync<T>(
                                                        ICsContext csContext
                                                        , ICsServerConfiguration csServerConfiguration
                                                        , CsRestString csRestString)
        {
            T resultObj;

            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModel<T>", "ENTERED");

                if (csServerConfiguration.IsAdditionalEncryptionEnabled)
                {
                    CsDecryptedData decryptedCsEncryptedData = await csContext.CsCryptionProvider.DecryptAsync(
                                                                                                                    csContext
                                                                                                                    , csRestString
                                                                                                                    );

                    string decryptedStringJson = decryptedCsEncryptedData.GetDataArrayAsString();

                    // Logs the full decrypted JSON at INFO level between decryption and parsing,
                    // so a parse failure can be matched to the text that caused it.
                    CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModel<T>", $"Decrypted String about to be deserialized:\n{decryptedStringJson}");

                    CsRestString decryptedCsRestString = JsonConvert.DeserializeObject<CsRestString>(decryptedStringJson, CsJsonSerializerSettings.SharedInstance);
                    // Parsing yields null for text such as the JSON literal null; that case
                    // becomes a CsBreakoutException here rather than a NullReferenceException on
                    // the next line.
                    if (decryptedCsRestString == null)
                    {
                        throw new CsBreakoutException($"decryptedCsRestString is NULL!");
                    }
                    resultObj = JsonConvert.DeserializeObject<T>(decryptedCsRestString.EncryptedString, CsJsonSerializerSettings.SharedInstance);
                }
                else
                {
                    // No decryption here: this matches what
                    // EncryptResultAndReturnCsRestStringAsync builds when encryption is off, where
                    // EncryptedString carries plain JSON.
                    resultObj = JsonConvert.DeserializeObject<T>(csRestString.EncryptedString, CsJsonSerializerSettings.SharedInstance);
                }
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModel<T>", $"SUCCESSFUL");
            }
            catch (Exception ex)
            {
                // Logged at ERROR and rethrown with throw; so the original stack trace is kept;
                // the finally block logs EXITED on both the success and failure paths.
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModel<T>", null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModel<T>", "EXITED");

            }

            return resultObj;
        }

        /// <summary>
        /// Same unwrapping as DecryptCsRestStringAndReturnModelAsync, but the innermost JSON is
        /// parsed as a List&lt;T&gt;, for envelopes carrying collections such as the one
        /// GetByAspectNamesAndValuesAsync sends.
        /// </summary>
        public async Task<List<T>> DecryptCsRestStringAndReturnModelListAsync<T>(
                                                           ICsContext csContext
                                                           , ICsServerConfiguration csServerConfiguration
                                                           , CsRestString csRestString)
        {
            List<T> resultObj = null;

            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModelList<T>", "ENTERED");

                if (csServerConfiguration.IsAdditionalEncryptionEnabled)
                {
                    CsDecryptedData decryptedCsEncryptedData = await csContext.CsCryptionProvider.DecryptAsync(
                                                                                                                    csContext
                                                                                                                    , csRestString
                                                                                                                    );
                    string decryptedStringJson = decryptedCsEncryptedData.GetDataArrayAsString();
                    CsRestString decryptedCsRestString = JsonConvert.DeserializeObject<CsRestString>(decryptedStringJson, CsJsonSerializerSettings.SharedInstance);
                    if (decryptedCsRestString == null)
                    {
                        throw new CsBreakoutException($"decryptedCsRestString is NULL!");
                    }

                    CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModelList<T>", $"Decrypted String about to be deserialized:\n{decryptedStringJson}");

                    resultObj = JsonConvert.DeserializeObject<List<T>>(decryptedCsRestString.EncryptedString, CsJsonSerializerSettings.SharedInstance);
                }
                else
                {
                    // A payload of the JSON literal null yields a null list, which is returned as
                    // is.
                    resultObj = JsonConvert.DeserializeObject<List<T>>(csRestString.EncryptedString, CsJsonSerializerSettings.SharedInstance);
                }
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModelList<T>", $"SUCCESSFUL");
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModelList<T>", null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptCsRestStringAndReturnModelList<T>", "EXITED");
            }
            return resultObj;

        }

        /// <summary>
        /// Parses a raw response body into a CsRestString. With encryption on, the body is
        /// decrypted with the server configuration's cryption provider, rather than the context's
        /// provider that the other methods use, and the decrypted text is parsed as the envelope.
        /// Otherwise the body is parsed directly, and a JSON null gives a null result that is
        /// returned as is.
        /// </summary>
        public async Task<CsRestString> DecryptResponseStringAndReturnCsRestStringAsync(
                                                  ICsContext csContext
                                                  , ICsServerConfiguration csServerConfiguration
                                                  , string encryptedString)
        {
            CsRestString result;
            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptResponseStringAndReturnCsRestStringAsync", "ENTERED");
                if (csServerConfiguration.IsAdditionalEncryptionEnabled)
                {
                    CsDecryptedData decryptedCsEncryptedData = await csServerConfiguration.CsCryptionProvider.DecryptAsync(
                                                                                                                                csContext
                                                                                                                                , encryptedString
                                                                                                                                );
                    result = JsonConvert.DeserializeObject<CsRestString>(
                                                                                decryptedCsEncryptedData.GetDataArrayAsString(),
                                                                                CsJsonSerializerSettings.SharedInstance);
                }
                else
                {
                    result = JsonConvert.DeserializeObject<CsRestString>(
                                                                                encryptedString,
                                                                                CsJsonSerializerSettings.SharedInstance);
                }               
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptResponseStringAndReturnCsRestStringAsync", "SUCCESSFUL");
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, $"DecryptResponseStringAndReturnCsRestStringAsync", null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"DecryptResponseStringAndReturnCsRestStringAsync", "EXITED");
            }
            return result;
        }

        /// <summary>
        /// Packs resultObject into the envelope a caller sends back. With encryption on, the JSON
        /// is wrapped in a CsRestString, encrypted with the context's provider, and the ciphertext
        /// wrapper becomes the result. In both modes Result, ResultId and Message are then set on
        /// that outer envelope.
        /// </summary>
        public async Task<CsRestString> EncryptResultAndReturnCsRestStringAsync(
                                                            ICsContext csContext
                                                            , ICsServerConfiguration csServerConfiguration
                                                            , object resultObject
                                                            , bool result
                                                            , string message)
        {
            CsRestString resultCsRestString = null;

            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"EncryptResultAndReturnCsRestStringAsync", "ENTERED");
                string resultJson = JsonConvert.SerializeObject(resultObject, CsJsonSerializerSettings.SharedInstance);
                // The serialized result is logged in full at INFO level before any encryption
                // takes place.
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"EncryptResultAndReturnCsRestStringAsync", $"resultJson:\n{resultJson}");
                if (csServerConfiguration.IsAdditionalEncryptionEnabled)
                {
                    CsEncryptedData resultCsEncryptedData = await csContext.CsCryptionProvider.EncryptAsync(csContext, new CsRestString(resultJson, result));

                    // Encryption that yields no data leaves resultCsRestString null, which the
                    // check below turns into a CsBreakoutException that is logged and rethrown.
                    if (resultCsEncryptedData.GetDataArrayAsString().Length > 0)
                    {
                        resultCsRestString = resultCsEncryptedData.GetAsCsRestString();
                    }

                }
                else
                {
                    resultCsRestString = new CsRestString(resultJson, result);
                }
            
                if(resultCsRestString == null)
                {
                    throw new CsBreakoutException($"resultCsRestString is NULL!");
                }
                resultCsRestString.Result = result;
                // Only a single model carries an id: a list, such as the one
                // GetByAspectNamesAndValuesAsync passes, or a null resultObject gets Guid.Empty.
                resultCsRestString.ResultId = resultObject is ICsModel resultCsModel ? resultCsModel.Id : Guid.Empty; 
                resultCsRestString.Message = message;

                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"EncryptResultAndReturnCsRestStringAsync", "SUCCESSFUL");
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, $"EncryptResultAndReturnCsRestStringAsync", null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"EncryptResultAndReturnCsRestStringAsync", "EXITED");
            }
            return resultCsRestString;
        }

        /// <summary>
        /// Builds a failed envelope, with Result false and an empty payload, that carries the
        /// exception text. With encryption on, an empty CsRestString holding the message is
        /// encrypted, so the message also travels inside the ciphertext. In both modes the message
        /// is then set on the outer envelope.
        /// </summary>
        public virtual async Task<CsRestString> ProcessExceptionAndReturnCsRestStringAsync(
                                        ICsContext csContext
                                        , ICsServerConfiguration csServerConfiguration
                                        , Exception exception)
        {
             CsRestString resultCsRestString = null;

            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"ProcessExceptionAndReturnCsRestStringAsync", "ENTERED");
                // Joins outer and inner messages: "Load failed" with inner "Timeout" gives "Load
                // failed\nTimeout". With no inner exception the null-conditional gives null, which
                // concatenates as empty, leaving "Load failed\n".
                var resultMessage = exception.Message + "\n" + exception.InnerException?.Message;

                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, $"ProcessExceptionAndReturnCsRestStringAsync", resultMessage);

                if(csServerConfiguration.IsAdditionalEncryptionEnabled)
                {
                    CsRestString emptyCsRestString = new CsRestString(string.Empty, false) { Message = resultMessage };
                    CsEncryptedData csEncryptedData = await csContext.CsCryptionProvider.EncryptAsync(csContext, emptyCsRestString);
                    // As in EncryptResultAndReturnCsRestStringAsync, empty ciphertext leaves the
                    // result null and leads to the CsBreakoutException below.
                    if (csEncryptedData.GetDataArrayAsString().Length > 0)
                    {
                        resultCsRestString = csEncryptedData.GetAsCsRestString();
                    }
                   
                }
                else
                {
                    resultCsRestString = new CsRestString(string.Empty, false);
                }

                if (resultCsRestString == null)
                {
                    throw new CsBreakoutException($"resultCsRestString is NULL!");
                }
                resultCsRestString.Message = resultMessage;
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"ProcessExceptionAndReturnCsRestStringAsync", "SUCCESSFUL");
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, $"ProcessExceptionAndReturnCsRestStringAsync", null, ex);
                // Failures here propagate, so a caller using this method as its error path, such
                // as GetByAspectNamesAndValuesAsync, can still throw.
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"ProcessExceptionAndReturnCsRestStringAsync", "EXITED");
            }
            return resultCsRestString;

        }

        /// <summary>
        /// Queries csDataManager for models matching up to two aspect conditions and returns them
        /// as an envelope. Exceptions from the query or the encryption do not propagate; they come
        /// back as a failed envelope.
        /// </summary>
        public async Task<CsRestString> GetByAspectNamesAndValuesAsync<T>(
                                                              ICsContext csContext
                                                              , CsDatabaseEnum persistenceCsDatabaseEnum
                                                              , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                                                              , ICsServerConfiguration csServerConfiguration
                                                              , ICsDataManagerT<T> csDataManager
                                                              , object aspectValue1
                                                              , string aspectName1
                                                              , string aspectOperator1 = "="
                                                              , object aspectValue2 = null
                                                              , string aspectName2 = null
                                                              , string aspectOperator2 = "=")
        {
            CsRestString resultCsRestString = null;

            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"GetByAspectNamesAndValuesAsync<T>", "ENTERED");
                // Arguments are regrouped for the data manager: the first name and value, then the
                // second name and value, then both operators. With the defaults, aspectName2 and
                // aspectValue2 are null and both operators are "=".
                var resultList = await csDataManager.GetModelsByAspectNamesAsync(
                                                          csContext
                                                          , persistenceCsDatabaseEnum
                                                          , existingCsPersistenceConnectionWrappersContainer
                                                          , aspectName1
                                                          , aspectValue1
                                                          , aspectName2
                                                          , aspectValue2
                                                          , aspectOperator1
                                                          , aspectOperator2);
                // A null or empty result is replaced by a fresh empty list, so the payload
                // serializes as an empty JSON array rather than null.
                if(resultList == null || resultList.Count < 1)
                {
                    resultList = new List<T>();
                }
                // On this path Result is always true and no message is sent.
                resultCsRestString = await this.EncryptResultAndReturnCsRestStringAsync(
                                                                                csContext
                                                                                , csServerConfiguration
                                                                                , resultList
                                                                                , true
                                                                                , null);
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, $"GetByAspectNamesAndValuesAsync<T>", "SUCCESSFUL");
            }

            catch (Exception ex)
            {
                // Any exception is turned into a Result-false envelope instead of being rethrown;
                // awaiting inside catch is allowed in C#.
                resultCsRestString = await this.ProcessExceptionAndReturnCsRestStringAsync(
                                                                                                csContext
                                                                                                , csServerConfiguration
                                                                                                , ex);
            }

            return resultCsRestString;
        }
    }
}
