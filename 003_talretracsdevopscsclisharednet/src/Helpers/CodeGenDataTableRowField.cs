/*
 * Represents one cell of a CodeGenDataTableRow: its column name, its text value and its owning
 * row. For data rows it also links to the header field of the same column; header fields leave
 * that link null.
 */
namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenDataTableRowField
{
    public CodeGenDataTableRowField(CodeGenDataTableRow codeGenDataTableRow)
    {
        this.CodeGenDataTableRow = codeGenDataTableRow;
    }

    public CodeGenDataTableRowField HeaderCodeGenDataTableRowField { get; set; }
    public CodeGenDataTableRow CodeGenDataTableRow { get; set; }
    public string TableRowFieldName { get; set; }
    public string TableRowFieldValue { get; set; }
}
