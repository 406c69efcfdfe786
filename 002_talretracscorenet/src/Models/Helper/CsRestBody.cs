/*
 * Envelope for REST messages: a header plus a payload that is already serialized to JSON. The
 * encoder serializes the payload, wraps it with the header, serializes that and Base64-encodes it.
 * When encryption is enabled, it passes that text to the provider and joins the provider's
 * additional data and Base64 ciphertext with a space. It then Base64-encodes the whole text once
 * more. The decoder reverses these steps, and both methods log each stage at INFO and rethrow
 * after logging any error.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper;

/// <summary>
///     All rest calls follow this structural standard (input ,output)
/// </summary>
public sealed class CsRestBody
{
    [JsonIgnore] private static string ClassName { get; } = "RestBody";

    public CsRestHeader CsRestHeader { get; set; }

    public string PayloadSerialized { get; set; }

    public T GetPayloadAsT<T>()
    {
        // Uses JsonConvert's default settings. A null PayloadSerialized makes JsonConvert throw
        // ArgumentNullException.
        return JsonConvert.DeserializeObject<T>(PayloadSerialized);
    }

    public static async Task<CsRestBody> GetNewFromBase64StringWithDecryptionIfRequiredAsync(
        ICsContext csContext,
        ICsServerConfiguration csServerConfiguration, string valueBase64String)
    {
        try
        {
            if (valueBase64String == null) throw new CsBreakoutException("valueBase64String IS NULL!");

            // Every quote character is removed, not just the outer pair, so UnFormat's own quote
            // trimming finds nothing left to strip.
            if (valueBase64String.Contains("\""))
                valueBase64String = valueBase64String.Replace("\"", string.Empty);

            // Padding is restored before decoding, because Convert.FromBase64String rejects text
            // whose length is not a multiple of four.
            valueBase64String = CsBase64StringHelper.UnFormat(valueBase64String);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                "valueBase64String:\n" + valueBase64String, null, false);

            // This undoes the encoder's final Base64 step. The resulting text is either the inner
            // Base64 envelope or the provider's "additional data, space, ciphertext" string.
            var valueByteArray = Convert.FromBase64String(valueBase64String);
            var valueString = Encoding.UTF8.GetString(valueByteArray, 0, valueByteArray.Length);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                "valueString:\n" + valueString, null, false);

            string valueToUseString;

            // Whether to decrypt is decided by this server configuration, not by anything in the
            // message, so sender and receiver must use the same setting.
            if (csServerConfiguration.IsAdditionalEncryptionEnabled)
            {
                var csEncryptedData =
                    await csServerConfiguration.CsCryptionProvider.DecryptAsync(csContext.IsDebugging, valueString);

                valueToUseString = csEncryptedData.GetDataArrayAsString();
            }
            else
            {
                valueToUseString = valueString;
            }

            // The decrypted text is expected to be the inner Base64 envelope, so its padding is
            // restored too before the second decode.
            valueToUseString = CsBase64StringHelper.UnFormat(valueToUseString);

            var csRestBodyDataArray = Convert.FromBase64String(valueToUseString);

            var csRestBodyJsonString = Encoding.UTF8.GetString(csRestBodyDataArray, 0, csRestBodyDataArray.Length);

            var csRestBodyToUse = JsonConvert.DeserializeObject<CsRestBody>(csRestBodyJsonString,
                CsJsonSerializerSettings.SharedInstance);

            // JSON text "null" deserializes to null, and that case is rejected here.
            if (csRestBodyToUse == null) throw new CsBreakoutException("csRestBody IS NULL!");

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                "csRestBody:\n" + JsonConvert.SerializeObject(csRestBodyToUse, CsJsonSerializerSettings.SharedInstance),
                null, false);

            return csRestBodyToUse;
        }
        catch (Exception ex)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync", ex.Message, ex, false);

            // The bare throw rethrows the original exception with its stack trace intact.
            throw;
        }
    }

    public static async Task<string> GetNewWithEncryptionIfRequiredAsBase64StringAsync<T>(ICsContext csContext,
        ICsServerConfiguration csServerConfiguration, CsRestHeader csRestHeader, T payload)
    {
        try
        {
            // Only the header is checked. A null payload is serialized as the JSON text "null".
            if (csRestHeader == null) throw new CsBreakoutException("csRestHeader IS NULL!");

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                "csRestHeader:\n" + JsonConvert.SerializeObject(csRestHeader, CsJsonSerializerSettings.SharedInstance),
                null, false);

            var payloadSerialized =
                JsonConvert.SerializeObject(payload, CsJsonSerializerSettings.SharedInstance);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                "payload:\n" + payloadSerialized, null, false);

            var csRestBody = new CsRestBody
            {
                CsRestHeader = csRestHeader,
                PayloadSerialized = payloadSerialized
            };

            var csRestBodySerialized = JsonConvert.SerializeObject(csRestBody, CsJsonSerializerSettings.SharedInstance);

            var csRestBodySerializedBase64String =
                Convert.ToBase64String(Encoding.UTF8.GetBytes(csRestBodySerialized));

            // Format returns its input unchanged, so this call and the later ones leave the text
            // as it is.
            csRestBodySerializedBase64String = CsBase64StringHelper.Format(csRestBodySerializedBase64String);

            if (csServerConfiguration.IsAdditionalEncryptionEnabled)
            {
                var cryptionResult =
                    await csServerConfiguration.CsCryptionProvider.EncryptAsync(csContext.IsDebugging,
                        csRestBodySerializedBase64String);
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                    "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                    "cryptionResult:\n" + JsonConvert.SerializeObject(cryptionResult,
                        CsJsonSerializerSettings.SharedInstance),
                    null, false);

                var csRestBodyDataArrayBase64 = Convert.ToBase64String(cryptionResult.DataArray);

                csRestBodyDataArrayBase64 = CsBase64StringHelper.Format(csRestBodyDataArrayBase64);

                // The result has the form "<additional data> <Base64 ciphertext>", with a single
                // space between the two parts.
                csRestBodySerializedBase64String = $"{cryptionResult.AdditionalData} {csRestBodyDataArrayBase64}";
            }

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                "csRestBodySerializedBase64String:\n" + csRestBodySerializedBase64String, null, false);

            // Wraps either form in one more Base64 layer. With encryption off, the envelope JSON
            // is therefore Base64-encoded twice.
            var result = Convert.ToBase64String(Encoding.UTF8.GetBytes(csRestBodySerializedBase64String));

            result = CsBase64StringHelper.Format(result);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync",
                "result:\n" + result, null, false);

            return result;
        }
        catch (Exception ex)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                "GetNewFromBase64StringWithDecryptionIfRequiredAsync", ex.Message, ex, false);

            throw;
        }
    }
}
