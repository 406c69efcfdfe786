/*
 * Reads code-generation application settings from a FastExcel worksheet. The first row holds
 * setting names, and the later rows hold their values. Populate first finds the column of each
 * known heading, then walks every later row and copies matching cells into the properties. If
 * there are several value rows, the last one wins.
 */
using System.Globalization;
using System.Linq;
using talretra.cs.core.net.Exceptions;
using FastExcel;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenDataSourceConfig
{
    public string CsAppCode { get; set; }
    public double CsAppVersion { get; set; }
    public string CsAppVersionPaddedFileNameFriendly { get; set; }
    public string CodeRootPathEnviromentVariable { get; set; }
    public bool IsReady { get; set; }
    /// <summary>
    /// Gives "true" or "false" rather than "True" or "False".
    /// </summary>
    public string IsReadyAsString => this.IsReady.ToString().ToLower();

    public void Populate(Worksheet configWorksheet)
    {
        // First() throws on a sheet with no rows.
        var firstRow = configWorksheet.Rows.First();

        var firstRowCellCount = firstRow.Cells.Count();

        // set the column name
        var csAppCodeColumnName = string.Empty;
        var csAppVersionColumnName = string.Empty;
        var csAppVersionPaddedFileNameFriendlyColumnName = string.Empty;
        var codeRootPathEnviromentVariableColumnName = string.Empty;
        var isReadyColumnName = string.Empty;

        foreach (var cell in firstRow.Cells)
        {
            // Equals on the cell's object value is an exact, case-sensitive match; a null cell
            // value throws here.
            if (cell.Value.Equals("CsAppCode")) csAppCodeColumnName = cell.ColumnName;
            if (cell.Value.Equals("CsAppVersion")) csAppVersionColumnName = cell.ColumnName;
            if (cell.Value.Equals("CsAppVersionPaddedFileNameFriendly"))
                csAppVersionPaddedFileNameFriendlyColumnName = cell.ColumnName;
            if (cell.Value.Equals("CodeRootPathEnviromentVariable"))
                codeRootPathEnviromentVariableColumnName = cell.ColumnName;
            if (cell.Value.Equals("IsReady")) isReadyColumnName = cell.ColumnName;
        }

        var rowsProcessed = 0;
        foreach (var row in configWorksheet.Rows)
        {
            // Skips the header row; every later row is read as values.
            if (rowsProcessed > 0)
                foreach (var cell in row.Cells)
                {
                    if (cell.ColumnName == csAppCodeColumnName)
                    {
                        this.CsAppCode = (string)cell.Value;
                    }
                    else if (cell.ColumnName == csAppVersionColumnName)
                    {
                        double CsAppVersion = 0;
                        // Dots are swapped for the current culture's decimal separator, so 1.5
                        // still parses as 1.5 where the separator is a comma. A failed parse
                        // leaves 0, which counts as missing and stops the load, so a version of 0
                        // cannot be used.
                        double.TryParse(cell.Value.ToString().Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), 
                            out CsAppVersion);

                        if (CsAppVersion == 0)
                            throw new CsBreakoutException("CsAppVersion not specified in the Properties sheet!");

                        this.CsAppVersion = CsAppVersion;
                    }
                    else if (cell.ColumnName == csAppVersionPaddedFileNameFriendlyColumnName)
                    {
                        this.CsAppVersionPaddedFileNameFriendly = (string)cell.Value;
                    }
                    else if (cell.ColumnName == codeRootPathEnviromentVariableColumnName)
                    {
                        this.CodeRootPathEnviromentVariable = (string)cell.Value;
                    }
                    else if (cell.ColumnName == isReadyColumnName)
                    {
                        // bool.Parse accepts true or false in any case and throws on anything
                        // else, including empty text; the cast throws if the value is not a
                        // string.
                        this.IsReady = bool.Parse((string)cell.Value);
                    }
                }

            rowsProcessed++;
        }
    }
}
