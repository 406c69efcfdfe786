/*
 * Carries one query entry: its kind (FieldType), an optional name prefix and name, and a
 * comparison operator. It also carries either a single value or a list of values, along with a
 * value type and a value prefix. Two constructors build it: the fuller one chains to the shorter
 * one and then adds the name type, the clause appender and the two removal flags. All values are
 * stored as given, with no checks.
 */
using System.Collections.Generic;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers
{
    public sealed class CsDataQueryAspect : ICsDataQueryAspect
    {
        #region Public Properties

        public CsEnums.CsDataQueryAspectTypeEnum FieldType
        {
            get;
            private set;
        }

        /// <summary>
        /// The name prefix and name have public setters, so they can be rewritten after
        /// construction; a constructor fixes every other property.
        /// </summary>
        public string AspectNamePreFix
        {
            get;
            set;
        }

        public string AspectName
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to None in both constructors when no operator is given.
        /// </summary>
        public CsEnums.CsDataQueryAspectComparisonOperatorEnum FieldComparisonOperator
        {
            get;
            private set;
        }

        public string FieldValuePreFix
        {
            get;
            private set;
        }

        /// <summary>
        /// FieldValue and FieldValues are stored side by side, and neither constructor requires one
        /// or the other.
        /// </summary>
        public object FieldValue
        {
            get;
            private set;
        }

        public List<object> FieldValues
        {
            get;
            private set;
        }

        public CsEnums.CsDataQueryAspectValueTypeEnum FieldValueType
        {
            get;
            private set;
        }

        public CsEnums.CsDataQueryAspectNameTypeEnum AspectNameType
        {
            get;
            private set;
        }

        /// <summary>
        /// How this clause joins the one before it (AND or OR), and the two flags the caller passes
        /// with it.
        /// </summary>
        public CsEnums.CsDataQueryClauseAppenderEnum ClauseAppender
        {
            get;
            private set;
        }

        public bool RemoveAllLeadingTrailingAppenders
        {
            get;
            private set;
        }

        public bool RemoveAllLeadingTrailingParenthesis
        {
            get;
            private set;
        }


        #endregion // Public Properties

        #region Constructors

        /// <summary>
        /// This form leaves AspectNameType and ClauseAppender at their enums' zero values and both
        /// removal flags false, whereas the fuller form defaults the appender to AND.
        /// </summary>
        public CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum aspectType, string aspectNamePreFix = null, string aspectName = null, CsEnums.CsDataQueryAspectComparisonOperatorEnum aspectComparisonOperator = CsEnums.CsDataQueryAspectComparisonOperatorEnum.None, CsEnums.CsDataQueryAspectValueTypeEnum aspectValueType = CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, string aspectValuePreFix = null, object aspectValue = null, List<object> aspectValues = null)
        {
            FieldType = aspectType;
            AspectNamePreFix = aspectNamePreFix;
            AspectName = aspectName;
            FieldComparisonOperator = aspectComparisonOperator;
            FieldValueType = aspectValueType;
            FieldValuePreFix = aspectValuePreFix;
            FieldValue = aspectValue;
            FieldValues = aspectValues;
        }

        /// <summary>
        /// The form that also names the kind of aspect name and how the clause is appended.
        /// </summary>
        public CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum csDataQueryAspectTypeEnum, string csEntityNameOrAlias, string fieldName, CsEnums.CsDataQueryAspectNameTypeEnum csDataQueryAspectNameTypeEnum, CsEnums.CsDataQueryAspectComparisonOperatorEnum csDataQueryAspectComparisonOperatorEnum = CsEnums.CsDataQueryAspectComparisonOperatorEnum.None, CsEnums.CsDataQueryAspectValueTypeEnum csDataQueryAspectValueTypeEnum = CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, string valuePreFix = null, object value = null, List<object> values = null, CsEnums.CsDataQueryClauseAppenderEnum csDataQueryClauseAppenderEnum = CsEnums.CsDataQueryClauseAppenderEnum.AND, bool removeAllLeadingTrailingAppenders = false, bool removeAllLeadingTrailingParenthesis = false)
            : this(csDataQueryAspectTypeEnum, csEntityNameOrAlias, fieldName, csDataQueryAspectComparisonOperatorEnum, csDataQueryAspectValueTypeEnum, valuePreFix, value, values)
        {
            // The chained call has already mapped csEntityNameOrAlias to AspectNamePreFix and
            // fieldName to AspectName. These four assignments only add what the shorter form
            // lacks.
            AspectNameType = csDataQueryAspectNameTypeEnum;
            ClauseAppender = csDataQueryClauseAppenderEnum;
            RemoveAllLeadingTrailingAppenders = removeAllLeadingTrailingAppenders;
            RemoveAllLeadingTrailingParenthesis = removeAllLeadingTrailingParenthesis;
        }

        #endregion // Constructors
    }
}
