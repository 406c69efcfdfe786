/*
 * Shared literals for the framework: header and content-type names, punctuation and SQL fragments
 * for building query text, aspect names, date and currency format strings, an email pattern and a
 * few fixed identifiers. All are compile-time constants except the system texts, the Guid and the
 * dotnet command, which are static readonly.
 */
using System;

namespace talretra.cs.core.net.Constants
{
    public static class CsConstants
    {
        public const string Aws_xapikey_HeaderKey = "x-api-key";
        /// <summary>
        /// Its value is the same text as its own name.
        /// </summary>
        public const string Aws_xapikey_ValueKey = "Aws_xapikey_ValueKey";

        public const string CsRole_SuperAdmin = "CsRole_SuperAdmin";

        public const char Char_Space = ' ';
        public const string String_Empty = "";
        public const string String_Space = " ";
        public const string String_Comma = ",";
        public const string String_Equals = "=";
        public const string String_EqualsSurroundedBySpaces = " = ";
        public const string String_NotEquals = "!=";
        public const string String_LesserThan = "<";
        public const string String_GreaterThan = ">";
        public const string String_Star = "*";
        public const string String_PrimaryCsDataQueryTable = "currentModel";
        public const string String_Is = "IS";
        public const string String_In = "IN";
        public const string String_null = "null";
        public const string String_NULL = "NULL";
        public const string String_Nullable = "Nullable";
        public const string String_NewLine = "\n";
        public const string String_FullStop = ".";
        public const string String_Dash = "-";
        public const string String_Underscore = "_";
        public const string String_Where = "WHERE";
        /// <summary>
        /// Unlike String_Where, this carries its own surrounding spaces, so clauses can be joined
        /// with it directly.
        /// </summary>
        public const string String_And = " AND ";
        public const string String_DeletedAspectName = "IsDeleted";
        public const string String_OpeningRoundBracket = "(";
        public const string String_ClosingRoundBracket = ")";
        public const string String_ClosingDoubleRoundBracket = "))";
        public const string String_OpeningCurlyBracket = "{";
        public const string String_ClosingCurlyBracket = "}";
        public const string String_BackSlash = "\\";
        public const string String_ForwardSlash = "/";
        public const string String_Colon = ":";
        public const string String_SemiColon = ";";
        public const string String_SingleInvertedComma = "\'";
        public const string String_AtSymbol = "@";
        public const string String_EmptyJSONArray = "[]";
        public const string String_ApplicationJSON = "application/json";
        public const string String_TextPlain = "text/plain";
        public const string String_IdAspectName = "Id";
        public const string String_CodeAspectName = "Code";
        public const string String_EnumAspectNameSuffix = "Enum";
        /// <summary>
        /// The SQLite form ends in a bare positional marker, while the MySQL form on the next line
        /// ends in @ and needs a parameter name appended after it.
        /// </summary>
        public const string String_SqliteParameterAssignment = " = ?";
        public const string String_MySqlParameterAssignment = " = @";
        public const string String_QuestionMark = "?";
        public const string String_DoubleQuote = "\"";
        public const string String_PipeCharacter = "|";

        /// <summary>
        /// These are static readonly rather than const, so other assemblies read the current value
        /// at run time instead of copying it in at compile time.
        /// </summary>
        public readonly static string CsSystemCode = "Cs";
        public readonly static string CsSystemName = "Cornerstone Framework";
        public readonly static string CsSystemSlogan = "Do it right";

        /// <summary>
        /// Custom .NET format strings: HH is the 24-hour hour and MMM the culture's abbreviated
        /// month name, and the yyyy-MM-dd forms put the largest unit first, so text order matches
        /// time order.
        /// </summary>
        public const string DateTime_TimeFormatString = "HH:mm";
        public const string DateTime_MediumDateFormatString = "dd MMM yyyy";
        public const string DateTime_MediumDateAndTimeFormatString = "dd MMM yyyy HH:mm";
        public const string DateTime_FullDateFormatString = "yyyy-MM-dd";
        public const string DateTime_FullDateAndTimeFormatString = "yyyy-MM-dd HH:mm";

        /// <summary>
        /// Accepts letters, digits, underscore, dash and dot before and after the @, then a dot and
        /// a final part of 2 to 5 letters only, so a longer final part or one containing digits
        /// fails.
        /// </summary>
        public const string DefaultEmailAddressRegEx = @"^([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})$";
        /// <summary>
        /// Uses thousands separators and exactly two decimals: 1234.5 formats as 1,234.50, while
        /// 0.5 gives .50 because # drops a zero integer part.
        /// </summary>
        public const string Currency_FormatString = "#,#.00";

        /// <summary>
        /// A Guid cannot be a const, so this fixed value is static readonly like the system texts.
        /// </summary>
        public readonly static Guid WarmerGuid = new Guid("D218744E-A37D-4A8E-B981-EF4BE1D208C9");
        public readonly static string DotnetCommand = "dotnet";
    }
}
