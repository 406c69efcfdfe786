/*
 * Holds shared string literals, format strings and fixed identifiers, so query building, HTTP
 * headers and display formatting all use the same text. Most members are const, and C# compiles
 * const values into any code that uses them. The system code, name, slogan and command are static
 * readonly fields that are read at run time. Query pieces such as WHERE, AND, IS, NULL and IN are
 * plain text with their own spacing, so callers join them by concatenation.
 */
using System;

namespace talretra.cs.core.net.Constants
{
    public static class CSConstants
    {
        // Maps to http://localhost/api/awsxapikey
        public const string AWS_xapikey_HeaderKey = "x-api-key";
        public const string AWS_xapikey_ValueKey = "AWS_xapikey_ValueKey";

        public const string String_Empty = "";
        public const string String_Space = " ";
        public const string String_Comma = ",";
        public const string String_Equals = "=";
        public const string String_EqualsSurroundedBySpaces = " = ";
        public const string String_NotEquals = "!=";
        public const string String_LesserThan = "<";
        public const string String_GreaterThan = ">";
        public const string String_Star = "*";
        public const string String_PrimaryCSDataQueryTable = "currentModel";
        public const string String_Is = "IS";
        public const string String_In = "IN";
        public const string String_Null = "NULL";
        public const string String_NewLine = "\n";
        public const string String_FullStop = ".";
        public const string String_Dash = "-";
        public const string String_Underscore = "_";
        public const string String_Where = "WHERE";
        /// <summary>
        /// Has its own leading and trailing space, unlike String_Where, so it can go straight
        /// between two conditions.
        /// </summary>
        public const string String_And = " AND ";
        public const string String_DeletedAspectName = "IsDeleted";
        public const string String_OpeningRoundBracket = "(";
        public const string String_ClosingRoundBracket = ")";
        public const string String_ClosingDoubleRoundBracket = "))";
        public const string String_OpeningCurlyBracket = "{";
        public const string String_ClosingCurlyBracket = "}";
        public const string String_SingleInvertedComma = "'";
        public const string String_AtSymbol = "@";
        public const string String_EmptyJSONArray = "[]";
        public const string String_ApplicationJSON = "application/json";
        public const string String_IdAspectName = "Id";
        public const string String_CodeAspectName = "Code";
        public const string String_EnumAspectNameSuffix = "Enum";
        public const string String_SqliteParameterAssignment = " = ?";
        public const string String_MySqlParameterAssignment = " = @";

        // Only to be used for optimizing code (ie. not for display purposes)
        public static readonly String CSSystemCode = "CS"; //Cornerstone
        public static readonly String CSSystemName = "Cornerstone Framework";
        public static readonly String CSSystemSlogan = "Do it right";

        // Commands
        public static readonly String DotnetCommand = "dotnet";   // Microsoft.NET .Net Core runtime

        // Date time string formats for displaying to humans
        public const String DateTime_TimeFormatString = "HH:mm";
        public const String DateTime_MediumDateFormatString = "dd MMM yyyy";
        public const String DateTime_MediumDateAndTimeFormatString = "dd MMM yyyy HH:mm";
        /// <summary>
        /// These year-first forms sort correctly as plain text, unlike the dd MMM yyyy forms above.
        /// </summary>
        public const String DateTime_FullDateFormatString = "yyyy-MM-dd";
        public const String DateTime_FullDateAndTimeFormatString = "yyyy-MM-dd HH:mm";

        public static readonly Guid WarmerGuid = new Guid("D218744E-A37D-4A8E-B981-EF4BE1D208C9");
    }
}
