/*
 * Maps the framework's HTTP method enum to System.Net.Http.HttpMethod and turns plain-text line
 * breaks into HTML break tags.
 */
using System.Net.Http;
using System.Text.RegularExpressions;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Helpers;

public static class CsHttpHelper
{
    private static readonly string _ClassName = "CsHttpHelper";

    [JsonIgnore] private static string ClassName => _ClassName;

    public static HttpMethod GetHttpMethodFromCsHttpMethodEnum(
        CsEnums.CsHttpMethodEnum csHttpMethodEnum)
    {
        HttpMethod result;

        switch (csHttpMethodEnum)
        {
            case CsEnums.CsHttpMethodEnum.Get:
                result = HttpMethod.Get;
                break;
            case CsEnums.CsHttpMethodEnum.Post:
                result = HttpMethod.Post;
                break;
            case CsEnums.CsHttpMethodEnum.Put:
                result = HttpMethod.Put;
                break;
            case CsEnums.CsHttpMethodEnum.Delete:
                result = HttpMethod.Delete;
                break;
            // Any other member, or an undefined numeric value cast to the enum, is rejected.
            default:
                throw new CsBreakoutException(csHttpMethodEnum + " is not supported !");
        }

        return result;
    }


    public static string ReplaceLineBreaksWithHtmlLineBreaks(string text)
    {
        var result = text;

        if (!string.IsNullOrWhiteSpace(result))
            result = Regex.Replace(result, "\r?\n|\r", "<br />");

        return result;
    }
}
