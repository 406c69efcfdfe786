/*
 * Represents one row of a CodeGenDataTable: it knows its table, whether it is the header row, and
 * its fields in the order they were read. GetIsEmpty treats a data row as empty when its first
 * field has blank text or is not in column A.
 */
using System.Collections.Generic;
using System.Linq;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenDataTableRow
{
    public CodeGenDataTableRow(CodeGenDataTable codeGenDataTable, bool isHeaderDataTableRow)
    {
        this.CodeGenDataTable = codeGenDataTable;
        this.IsHeaderDataTableRow = isHeaderDataTableRow;
    }

    public CodeGenDataTable CodeGenDataTable { get; private set; }

    public bool IsHeaderDataTableRow { get; private set; }

    public List<CodeGenDataTableRowField> CodeGenDataTableRowFields { get; private set; } = new();

    public bool GetIsEmpty()
    {
        var isEmpty = false;

        // First() throws on a row with no fields, before the header check, so call this only on
        // rows that have fields.
        var firstTableDataRowField = this.CodeGenDataTableRowFields.First();

        // Header rows are never empty. Example: a data row whose first field is in column B counts
        // as empty, even if B holds text.
        if (!this.IsHeaderDataTableRow)
            if (firstTableDataRowField == null || firstTableDataRowField.TableRowFieldValue.Trim().Equals(string.Empty) ||
                !firstTableDataRowField.TableRowFieldName.Equals("A"))
                isEmpty = true;

        return isEmpty;
    }
}
