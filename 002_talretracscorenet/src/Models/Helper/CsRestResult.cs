/*
 * Response object returned by REST endpoints, holding a success flag, a message, a result id and
 * the payload text. The payload is the value's JSON in Base64, or the object produced by the
 * encryption provider's GetAsCsRestResult when encryption is enabled. The builders chain together:
 * the first builds the object, the string variant serializes it to JSON, and the Base64 variant
 * encodes that JSON. GetFromBase64String reads the Base64 form back.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper;

/// <summary>
///     All rest calls follow this structural standard (input ,output)
/// </summary>
public class CsRestResult
{
    private static string StaticClassName { get; } = "RestResult";
    private static string ClassName { get; } = "RestResult";

    /// <summary>
    /// The parameterless constructor that Json.NET uses when deserializing.
    /// </summary>
    [JsonConstructor]
    public CsRestResult()
    {
    }

    /// <summary>
    /// Result defaults to false here. The builders overwrite it afterwards.
    /// </summary>
    public CsRestResult(string encryptedString, bool result = false)
    {
        EncryptedString = encryptedString;
        Result = result;
    }

    public string EncryptedString { get; set; }

    public string DecryptedString { get; set; }

    public string Message { get; set; }

    public bool Result { get; set; }

    public Guid ResultId { get; set; }

    public static async Task<CsRestResult> GetNewWithEncryptionIfRequiredAsync(ICsContext csContext,
        ICsServerConfiguration csServerConfiguration, object value, bool result = true, Guid? resultId = default,
        string message = "")
    {
        // A missing id is stored as Guid.Empty, because the parameter's default is null.
        resultId ??= Guid.Empty;

        var payloadSerialized = JsonConvert.SerializeObject(value, CsJsonSerializerSettings.SharedInstance);

        var payloadSerializedBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(payloadSerialized));

        CsRestResult csRestResult;

        if (csServerConfiguration.IsAdditionalEncryptionEnabled)
        {
            var cryptionResult =
                await csServerConfiguration.CsCryptionProvider.EncryptAsync(csContext.IsDebugging,
                    payloadSerializedBase64);
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, StaticClassName,
                "GetNewWithEncryptionIfRequiredAsync",
                "cryptionResult:\n" +
                JsonConvert.SerializeObject(cryptionResult, CsJsonSerializerSettings.SharedInstance),
                null, false);

            // The three assignments below replace whatever the provider's object holds for Result,
            // Message and ResultId.
            csRestResult = cryptionResult.GetAsCsRestResult();
        }
        else
        {
            // The true passed here is overwritten by the result argument a few lines below.
            csRestResult = new CsRestResult(payloadSerializedBase64, true);
        }

        csRestResult.Result = result;
        csRestResult.Message = message;
        csRestResult.ResultId = resultId.Value;

        return csRestResult;
    }

    public static async Task<string> GetNewWithEncryptionIfRequiredAsStringAsync(ICsContext csContext,
        ICsServerConfiguration csServerConfiguration, object value, bool result = true, Guid? resultId = default,
        string message = "")
    {
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
            "GetNewWithEncryptionIfRequiredAsStringAsync", "ENTERED ", null, false);

        try
        {
            var csRestResult =
                await GetNewWithEncryptionIfRequiredAsync(csContext, csServerConfiguration, value, result, resultId,
                    message);

            // Errors from building the result are logged once here and then rethrown.
            return JsonConvert.SerializeObject(csRestResult, CsJsonSerializerSettings.SharedInstance);
        }
        catch (Exception ex)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                "GetNewWithEncryptionIfRequiredAsStringAsync", ex.Message, ex, false);

            throw;
        }
    }

    public static async Task<string> GetNewWithEncryptionIfRequiredAsBase64StringAsync(ICsContext csContext,
        ICsServerConfiguration csServerConfiguration, object value, bool result = true, Guid? resultId = default,
        string message = "")
    {
        var resultString =
            await GetNewWithEncryptionIfRequiredAsStringAsync(csContext, csServerConfiguration, value, result,
                resultId, message);

        var resultBase64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(resultString));

        resultBase64String = CsBase64StringHelper.Format(resultBase64String);

        return resultBase64String;
    }

    public static CsRestResult GetFromBase64String(string base64String)
    {
        // Format returns its input unchanged, so the text must already be correctly padded Base64
        // or Convert.FromBase64String throws FormatException.
        base64String = CsBase64StringHelper.Format(base64String);

        var resultDataArray = Convert.FromBase64String(base64String);

        var resultJsonString = Encoding.UTF8.GetString(resultDataArray, 0, resultDataArray.Length);

        var result = JsonConvert.DeserializeObject<CsRestResult>(resultJsonString,
            CsJsonSerializerSettings.SharedInstance);

        return result;
    }
}
