/*
 * Turns one FastExcel worksheet into a CodeGenDataTable named after the sheet. The first row
 * becomes the header row, and each later field is linked to the header field with the same column
 * name. Rows without cells are dropped, and columns whose names are wrapped in the ignore
 * character are skipped. Any failure leaves CodeGenDataTable null and rethrows.
 */
using System;
using System.Linq;
using talretra.cs.core.net.Exceptions;
using FastExcel;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenDataSourceDynamic
{
    public CodeGenDataTable CodeGenDataTable { get; private set; }

    public void Populate(Worksheet worksheet)
    {
        try
        {
            // Sheets named with the ignore character at both ends, e.g. |Notes|, are refused
            // rather than read.
            if (worksheet.Name.StartsWith(CsCli.IgnoreCharacter) && worksheet.Name.EndsWith(CsCli.IgnoreCharacter))
                throw new CsBreakoutException("Cannot populate an inactive (i.e. one beginning with //) sheet!");

            // create a new Data table
            var dataTable = new CodeGenDataTable(worksheet.Name);
            var rowsProcessed = 0;
            CodeGenDataTableRow headerDataTableRow = null;

            foreach (var row in worksheet.Rows)
            {
                // Only the very first worksheet row is the header, even if it has no cells.
                var isHeaderRow = rowsProcessed == 0;
                var codeGenDataTableRow = new CodeGenDataTableRow(dataTable, isHeaderRow);

                // Kept so that later rows can find their header field by column name.
                if (isHeaderRow) headerDataTableRow = codeGenDataTableRow;

                var cells = row.Cells;
                if (cells != null && cells.Any())
                {
                    foreach (var cell in cells)
                    {
                        var columnName = cell.ColumnName ??
                                         string.Empty; // prevents near-universal issue with Office'365's version of Excel

                        // Skipped in the header and in data rows alike, so the header lookup below
                        // never searches for a skipped column.
                        if (columnName.StartsWith(CsCli.IgnoreCharacter) && columnName.EndsWith(CsCli.IgnoreCharacter)) continue;

                        var codeGenDataTableRowField = new CodeGenDataTableRowField(codeGenDataTableRow);

                        // Matched by exact column name. With duplicate header names the first
                        // wins; a data cell in a column with no header cell makes First() throw.
                        if (!isHeaderRow)
                            codeGenDataTableRowField.HeaderCodeGenDataTableRowField =
                                headerDataTableRow.CodeGenDataTableRowFields.Where(cgdtr =>
                                    cgdtr.TableRowFieldName.Equals(columnName)).First();

                        codeGenDataTableRowField.TableRowFieldName = columnName;
                        // Every value is stored as text via ToString; a null cell value throws
                        // here.
                        codeGenDataTableRowField.TableRowFieldValue = cell.Value.ToString();

                        var hasZero = codeGenDataTableRowField.TableRowFieldValue.Contains("0");

                        codeGenDataTableRow.CodeGenDataTableRowFields.Add(codeGenDataTableRowField);
                    }

                    // Reassigned for each row that has cells; it always ends as the worksheet's
                    // headings.
                    dataTable.Headings = worksheet.Headings;

                    // Rows are added in sheet order, so the header comes first whenever the first
                    // row has cells.
                    dataTable.CodeGenDataTableRows.Add(codeGenDataTableRow);
                }

                rowsProcessed++;
            }

            this.CodeGenDataTable = dataTable;
        }
        catch
        {
            // Cleared so that a failed load never leaves a table from an earlier call behind.
            this.CodeGenDataTable = null;
            throw;
        }
    }
}
