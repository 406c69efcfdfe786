/*
 * Holds one extra condition for a code-generation lookup: a named column's value is compared
 * against a fixed value with the chosen operator.
 */
namespace talretra.cs.devops.cscli.shared.net.Helpers
{
    public class CodeGenAdditionalColumnFilter
    {
        public string FilterColumnName { get; set; }
        public CsCli.CodeGenFilterColumnComparisonOperatorEnum FilterColumnComparisonOperator { get; set; }
        public string FilterColumnValue { get; set; }
    }
}
