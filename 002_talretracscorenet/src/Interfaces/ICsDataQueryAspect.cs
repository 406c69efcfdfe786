/*
 * Describes one condition of an ICsDataQuery: the aspect it names and a comparison operator. It
 * holds either a single FieldValue or a FieldValues list, with a value prefix and a value type.
 */
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataQueryAspect : ICsDataAspect
    {
        talretra.cs.core.net.Enums.CsEnums.CsDataQueryAspectTypeEnum FieldType { get; }
        talretra.cs.core.net.Enums.CsEnums.CsDataQueryAspectComparisonOperatorEnum FieldComparisonOperator { get; }

        string FieldValuePreFix { get; }
        object FieldValue { get; }
        List<object> FieldValues { get; }

        talretra.cs.core.net.Enums.CsEnums.CsDataQueryAspectValueTypeEnum FieldValueType { get; }

    }
}
