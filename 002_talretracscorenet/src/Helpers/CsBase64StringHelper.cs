/*
 * Prepares Base64 text for decoding. Format returns its input unchanged. UnFormat removes one pair
 * of surrounding double quotes and restores missing '=' padding.
 */
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Helpers;

public static class CsBase64StringHelper
{
    public static string Format(string base64String)
    {
        var resultBase64String = base64String;

        return resultBase64String;
    }

    public static string UnFormat(string base64String)
    {
        var resultBase64String = base64String;

        if (resultBase64String.StartsWith("\"") &&
            resultBase64String.EndsWith("\""))
            resultBase64String = resultBase64String.Substring(1, resultBase64String.Length - 2);

        // A length of 6 leaves remainder 2 and gets "==", giving 8. A length of 7 leaves remainder
        // 3 and gets "=". Remainder 1 cannot come from any byte sequence, so it is rejected.
        var mod4 = resultBase64String.Length % 4;

        switch (mod4)
        {
            case 0:
                break;
            case 2:
                resultBase64String += "==";
                break;
            case 3:
                resultBase64String += "=";
                break;
            default:
                throw new CsBreakoutException("Illegal base64 url string!");
        }

        return resultBase64String;
    }
}
