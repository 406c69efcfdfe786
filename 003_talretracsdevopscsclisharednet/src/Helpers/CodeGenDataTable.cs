/*
 * Holds one table read from a worksheet: its name, the sheet's headings and its rows, with the
 * header row first as CodeGenDataSourceDynamic adds them.
 */
using System.Collections.Generic;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenDataTable
{
    public CodeGenDataTable(string dataTableName)
    {
        this.DataTableName = dataTableName;
    }

    public string DataTableName { get; set; }

    public IEnumerable<string> Headings { get; internal set; }

    public List<CodeGenDataTableRow> CodeGenDataTableRows { get; set; } = new();
}
