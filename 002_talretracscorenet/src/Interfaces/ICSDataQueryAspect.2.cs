/*
 * One query condition. It has an aspect name from ICSDataAspect plus a field type, a comparison
 * operator, a value type, a value prefix, and both a single FieldValue and a FieldValues list.
 */
using System.Collections.Generic;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataQueryAspect : ICSDataAspect
    {
        CSEnums.CSDataQueryAspectTypeEnum FieldType { get; }
        CSEnums.CSDataQueryAspectComparisonOperatorEnum FieldComparisonOperator { get; }
        string FieldValuePreFix { get; }
        object FieldValue { get; }
        List<object> FieldValues { get; }
        CSEnums.CSDataQueryAspectValueTypeEnum FieldValueType { get; }
    }
}
