/*
 * Models an import table as named rows of string-valued fields and converts one field's text into
 * a typed value. The caller passes the target type as a name such as "int" or
 * "CsEnums.CsDatabaseEnum"; GetValueTyped picks a parser from that name and returns the parsed
 * value boxed as object. Most parsers tolerate bad text and fall back to the type's default value,
 * while an unknown type name either throws or logs a warning and yields null.
 */
using Newtonsoft.Json;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsDataImportTable
    {
        public string TableName { get; set; } = String.Empty;
        public CsDataImportTableRow[]? Rows { get; set; }
    }

    public class CsDataImportTableRow
    {
        public string? RowName { get; set; }
        public CsDataImportTableRowField[]? Fields { get; set; }
    }

    public class CsDataImportTableRowField
    {
        public string FieldNameAsString { get; set; } = string.Empty;
        public string FieldValueAsString { get; set; } = string.Empty;

        /// <summary>
        /// Caches the runtime type name for log entries, so a subclass reports its own name.
        /// </summary>
        private string? _ClassName;
        private string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }

                return _ClassName;
            }
        }

        /// <summary>
        /// csContext is read only on the unsupported-type path, for its debugging flag.
        /// </summary>
        public virtual object? GetValueTyped(ICsContext csContext, bool throwErrorOnMissingType, string? fieldDataTypeAsString)
        {
            object? results = null;

            // The CsEnums. prefix is removed so qualified and bare enum names reach the same case:
            // "CsEnums.CsDataRegionCodeEnum" and "CsDataRegionCodeEnum" take one branch. A null
            // type name matches no case and lands in default.
            switch (fieldDataTypeAsString?.Replace("CsEnums.", string.Empty))
            {
                case nameof(CsEnums.CsActionEnum):
                    // The TryParse result is ignored, so text naming no member leaves the enum's
                    // zero value; Enum.TryParse also accepts numeric text and comma-separated
                    // member names, and this overload is case-sensitive.
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsActionEnum csActionEnum);
                    results = csActionEnum;
                    break;
                case nameof(CsEnums.CsActionCustomEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsActionCustomEnum csActionCustomEnum);
                    results = csActionCustomEnum;
                    break;
                case nameof(CsEnums.CsActionHorizontalPositionEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsActionHorizontalPositionEnum csActionHorizontalPositionEnum);
                    results = csActionHorizontalPositionEnum;
                    break;
                case nameof(CsEnums.CsConceptAspectTypeCodeEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsConceptAspectTypeCodeEnum csConceptAspectTypeCodeEnum);
                    results = csConceptAspectTypeCodeEnum;
                    break;
                case nameof(CsEnums.CsDatabaseEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsDatabaseEnum databaseCsActionEnum);
                    results = databaseCsActionEnum;
                    break;
                case nameof(CsEnums.CsDeviceDataSyncDirectionEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsDeviceDataSyncDirectionEnum csDeviceDataSyncDirectionEnum);
                    results = csDeviceDataSyncDirectionEnum;
                    break;
                case nameof(CsEnums.CsDataRegionCodeEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum);
                    results = csDataRegionCodeEnum;
                    break;
                case nameof(CsEnums.CsEnvironmentCodeEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum);
                    results = csEnvironmentCodeEnum;
                    break;
                // Wraps the raw text without any parsing or checking.
                case nameof(CsLongString):
                    results = new CsLongString(FieldValueAsString);
                    break;
                case nameof(CsEnums.CsViewSectionTypeEnum):
                    Enum.TryParse(FieldValueAsString, out CsEnums.CsViewSectionTypeEnum csViewSectionTypeEnum);
                    results = csViewSectionTypeEnum;
                    break;
                // Only bool, DateTime, Guid and short accept a trailing question mark; "int?" or
                // "decimal?" fall through to default.
                case "bool":
                case "bool?":
                    Boolean.TryParse(FieldValueAsString, out bool accessor11_boolean);
                    results = accessor11_boolean;
                    break;
                case nameof(DateTime):
                case nameof(DateTime) + "?":
                    // A failed parse yields DateTime.MinValue; parsing uses the current culture,
                    // as do the decimal, double and float branches.
                    DateTime.TryParse(FieldValueAsString, out DateTime accessor07_dateTime);
                    results = accessor07_dateTime;
                    break;
                case "decimal":
                    Decimal.TryParse(FieldValueAsString, out decimal accessor23_DecimalElement_value);
                    results = accessor23_DecimalElement_value;
                    break;
                case "double":
                    Double.TryParse(FieldValueAsString, out double accessor08_doubleElement_value);
                    results = accessor08_doubleElement_value;
                    break;
                case nameof(Guid):
                case nameof(Guid) + "?":
                    // Unlike the other branches this constructor throws FormatException on text
                    // that isn't a valid GUID instead of falling back to a default.
                    results = new Guid(FieldValueAsString);
                    break;
                case "int":
                    // Text outside the Int32 range, such as "3000000000", fails TryParse and
                    // yields 0.
                    Int32.TryParse(FieldValueAsString, out Int32 accessor02_int32);
                    results = accessor02_int32;
                    break;
                case "float":
                    float.TryParse(FieldValueAsString, out float accessor06_floatElement_value);
                    results = accessor06_floatElement_value;
                    break;
                case "short":
                case "short?":
                    Int16.TryParse(FieldValueAsString, out Int16 accessor09_int16);
                    results = accessor09_int16;
                    break;
                case "string":
                    string? tempString = FieldValueAsString;
                    // Any casing of the word null, such as "NULL", becomes a real null; every
                    // other string, including an empty one, passes through unchanged.
                    if(tempString.ToLower().Equals("null"))
                    {
                        tempString = null;
                    }
                    results = tempString;
                    break;
                default:
                    string logMessage = $"Data Type {fieldDataTypeAsString} not supported for importing!";
                    // With the flag set, an unknown type stops the caller with
                    // CsBreakoutException; otherwise a warning is logged and null is returned.
                    if (throwErrorOnMissingType)
                    {
                        throw new Exceptions.CsBreakoutException(logMessage);
                    }
                    else
                    {
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, nameof(GetValueTyped), logMessage);
                    }
                    break;
            }

            return results;
        }
    }
}
