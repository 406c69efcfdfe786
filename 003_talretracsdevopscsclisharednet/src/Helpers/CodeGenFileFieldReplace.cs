/*
 * Describes how a replacement is built from a data table column, with parent, child and extra
 * column filters, field and row separators, and an optional code snippet. Nested CodeGenFileFields
 * let a replacement carry further rules of its own.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenFileFieldReplace
{
    public CsCli.CodeGenReplaceTypeEnum CodeGenReplaceTypeEnum { get; set; }
    public List<string> CodeSnippet { get; set; }
    /// <summary>
    /// Computed and excluded from JSON, so it is never written or read as a setting.
    /// </summary>
    [JsonIgnore] public bool HasCodeSnippet => this.CodeSnippet != null && this.CodeSnippet.Count > 0;

    /// <summary>
    /// Defaults to empty text, while the row separators default to null.
    /// </summary>
    public string DataTableFieldSeparator { get; set; } = string.Empty;
    public bool IsCodeSnippetForEachField { get; set; }
    public string DataTableRowSeparator { get; set; }
    public string DataTableRowSeparatorEndsWithCondition { get; set; }
    public string DataTableName { get; set; }
    public string DataColumnName { get; set; }
    public string ParentFilterColumnName { get; set; }
    public string ChildFilterColumnName { get; set; }
    public List<CodeGenAdditionalColumnFilter> CodeGenAdditionalColumnFilters { get; set; }
    public List<CodeGenFileField> CodeGenFileFields { get; set; }

    public string GetCodeSnippetAsString()
    {
        // Joins snippet lines with the platform newline. It throws ArgumentNullException when
        // CodeSnippet is null, so check HasCodeSnippet first.
        return string.Join(System.Environment.NewLine, this.CodeSnippet);
    }
}
