/*
 * Generates files from a spreadsheet and JSON configs. It loads each worksheet of the
 * CodeGenDataFile workbook into an in-memory table, and the sheet named Config supplies global
 * settings as well as being kept as a table. It then searches ProductRootPath recursively for
 * .g.config.json files. For each file entry in each config, it picks the matching table and, for
 * one or every data row, decides whether to generate. It fills the template by expanding nested
 * fields through RunCodeGenFileField and {{heading}} placeholders through
 * CodeGenDataTableRowReplaceInStringBuilder, then writes the result beside the config.
 * ReplaceStaticFieldsInFileNames must run before a row is handled, because it sets the _Replaced
 * names that later steps read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.IO;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Extensions;

namespace talretra.cs.devops.cscli.shared.net.CSCliActions
{
    /// <summary>
    /// A command-line action whose Execute returns true after every config is processed; any
    /// failure surfaces only as a thrown exception.
    /// </summary>
    public class CodeGenCSCliAction : Interfaces.ICSCliAction
    {
        #region Constants

        /// <summary>
        /// Used both to find config files and to strip from a config file name to get the root file
        /// name.
        /// </summary>
        private const string _CodeGenerationConfigFileExtension = ".g.config.json";
        /// <summary>
        /// Sheet name read as global settings; fields naming this table fill the global markers
        /// instead of row data.
        /// </summary>
        private const string _ConfigDataSourceTableName = "Config";
        /// <summary>
        /// Markers in {{|...|}} form are filled from the config file name or the Config sheet,
        /// unlike the {{heading}} placeholders filled from row data.
        /// </summary>
        private const string _Marker_RootFileName = "{{|RootFileName|}}";
        private const string _Marker_CSAppVersion = "{{|CSAppVersion|}}";
        private const string _Marker_CSAppVersionPaddedFileNameFriendly = "{{|CSAppVersionPaddedFileNameFriendly|}}";
        private const string _Marker_IsReady = "{{|IsReady|}}";
        private const string _Marker_AllColumns = "{{|*|}}";
        /// <summary>
        /// Custom numeric format: a numeric value of 12.3 becomes 0000012.3000 under a culture
        /// using '.' as the decimal separator.
        /// </summary>
        private const string _CSAppVersionFormat = "0000000.0000";
        #endregion

        public bool Execute(Helpers.CSCliArguments csCliArguments)
        {
            var codeGenDataFileInfo = new FileInfo(csCliArguments.CodeGenDataFile);
            if (!codeGenDataFileInfo.Exists)
            {
                throw new BreakoutException("CodeGenFile specified does not exist!");
            }

            var codeGenDataSourceConfig = new Helpers.CodeGenDataSourceConfig();
           
            var numberOfWorksheets = 0;
            var codeGenDataSourceDynamics = new List<Helpers.CodeGenDataSourceDynamic>();

            // The workbook is opened here only to count its sheets, and each sheet is then read
            // through its own read-only instance.
            using (var fastExcel1 = new FastExcel.FastExcel(codeGenDataFileInfo, readOnly: true))
            {
                numberOfWorksheets = fastExcel1.Worksheets.Count();
            }

            #region Load Datasource
  
            for (var worksheetNumber = 0; worksheetNumber < numberOfWorksheets; worksheetNumber++)
            {
                using (var fastExcel2 = new FastExcel.FastExcel(codeGenDataFileInfo, readOnly: true))
                {
                    // Sheet numbers passed to Read are 1-based, hence the +1.
                    var worksheet = fastExcel2.Read(worksheetNumber + 1, 1);

                    #region Get Config

                    // The Config sheet fills codeGenDataSourceConfig and is also added as a table,
                    // so fields and files can name it.
                    if (worksheet.Name == _ConfigDataSourceTableName)
                    {
                        codeGenDataSourceConfig.Populate(worksheet);
                        var codeGenDataTableDynamic = new Helpers.CodeGenDataSourceDynamic();
                        codeGenDataTableDynamic.Populate(worksheet);
                        codeGenDataSourceDynamics.Add(codeGenDataTableDynamic);
                        continue;
                    }

                    #endregion

                    // A sheet is left out only when its name both starts and ends with '|', as in
                    // '|Notes|'; a sheet named '|Notes' is still loaded.
                    if (!worksheet.Name.StartsWith("|") || !worksheet.Name.EndsWith("|"))
                    {
                        var codeGenDataTableDynamic = new Helpers.CodeGenDataSourceDynamic();
                        codeGenDataTableDynamic.Populate(worksheet);
                        codeGenDataSourceDynamics.Add(codeGenDataTableDynamic);
                    }
                }
            }

            #endregion

            var productRootPathDirectoryInfo = new DirectoryInfo(csCliArguments.ProductRootPath);

            Console.WriteLine($"\nLooking for codegen config files in {productRootPathDirectoryInfo.FullName}");

            // The search is recursive, and each config's own directory is the base for its
            // template and output paths.
            var codeGenConfigFileInfos = productRootPathDirectoryInfo.GetFiles($"*{_CodeGenerationConfigFileExtension}", SearchOption.AllDirectories);

            for (var codeGenConfigFileNo = 0; codeGenConfigFileNo < codeGenConfigFileInfos.Length; codeGenConfigFileNo++)
            {
                var codeGenConfigFileInfo = codeGenConfigFileInfos[codeGenConfigFileNo];
                Console.WriteLine($"\nRunning codegen for the following codegen config file:\n{codeGenConfigFileInfo.FullName}");

                var codeGenFilesConfig = CSSerializationHelper.SharedInstance.DeSerializeObjectFromDisk<Helpers.CodeGenFilesConfig>(codeGenConfigFileInfo.DirectoryName, codeGenConfigFileInfo.Name);

                foreach (var codeGenFile in codeGenFilesConfig.CodeGenFiles)
                {
                    var isReady = true;
                    // First() throws when no loaded table has this DataTableName; if several
                    // sheets share the name, the earliest one wins.
                    var codeGenDataSourceDynamic = codeGenDataSourceDynamics
                        .Where(c => c.CodeGenDataTable.DataTableName == codeGenFile.DataTableName).First();

                   var numberOfActiveTableDataRows = codeGenDataSourceDynamic.CodeGenDataTable.CodeGenDataTableRows.Count;

                    // Row 0 is treated as the header row, so at least one row must follow it.
                    if (numberOfActiveTableDataRows < 2)
                    {
                        throw new BreakoutException($"There must be at least 2 rows in every active table from the datasource - one for the headers and at least one data row.\n{codeGenFile.DataTableName} only has {numberOfActiveTableDataRows} rows");
                    }

                    switch(codeGenFile.CodeGenTypeEnum)
                    {
                        // A bound of 2 makes the loop below handle only row 1; ForEach covers rows
                        // 1 through Count-1.
                        case CSCli.CSCodeGenTypeEnum.First:
                            numberOfActiveTableDataRows = 2;
                            break;
                        case CSCli.CSCodeGenTypeEnum.ForEach:
                            numberOfActiveTableDataRows = codeGenDataSourceDynamic.CodeGenDataTable.CodeGenDataTableRows.Count;
                            break;
                        default:
                            throw new BreakoutException($"Unsupported CSCodeGenTypeEnum: {codeGenFile.CodeGenTypeEnum.ToString()}");
                    }
                    
                    // Starts at 1 so the header row is never generated.
                    for (var currentTableData = 1; currentTableData < numberOfActiveTableDataRows; currentTableData++)
                    {
                        var codeGenFileCodeGenDataTableRow = codeGenDataSourceDynamic.CodeGenDataTable.CodeGenDataTableRows[currentTableData];

                        #region Support {{|CSAppVersion|}} and other special markers for dataset = Apply

                        // Rebuilds the _Replaced names from the unreplaced originals, so repeating
                        // it per row does not compound; the existence check and RunCodeGen both
                        // read them.
                        ReplaceStaticFieldsInFileNames(codeGenConfigFileInfo, codeGenDataSourceConfig, codeGenFile);

                        #endregion

                        #region CodeGenFrequencyEnum

                        // Every supported case assigns isReady, so one row's result never carries
                        // over to the next.
                        switch (codeGenFile.CodeGenFrequencyEnum)
                        {
                            case CSCli.CodeGenFrequencyEnum.Always:
                                isReady = true;
                                break;
                            case CSCli.CodeGenFrequencyEnum.IfDoesNotExist:

                                // Skip this file if the file already exists in the target directory.
                                var tempSb1 = new StringBuilder(codeGenFile.CodeGenOutputFileName_Replaced);

                                // Row values fill the output name exactly as RunCodeGen will, so
                                // the check targets the file that would be written; the returned
                                // validity is ignored here.
                                CodeGenDataTableRowReplaceInStringBuilder(codeGenDataSourceDynamic, codeGenFileCodeGenDataTableRow, ref tempSb1);
                                // The output path is relative to the config file's directory.
                                isReady = !File.Exists(codeGenConfigFileInfo.Directory.FullName + Path.DirectorySeparatorChar + tempSb1.ToString());
                                break;
                            default:
                                throw new BreakoutException($"Unsupported CodeGenFrequencyEnum: {codeGenFile.CodeGenFrequencyEnum.ToString()}");
                        }

                        #endregion

                        #region Do the RunCodeGen

                        if (isReady)
                        {
                            RunCodeGen(codeGenDataFileInfo, codeGenConfigFileInfo, codeGenDataSourceConfig, codeGenDataSourceDynamics, codeGenFile, codeGenDataSourceDynamic, codeGenFileCodeGenDataTableRow);
                        }
                        #endregion
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Renders one output file for one row: it loads the template, expands each top-level
        /// field, fills RootFileName and the row's {{heading}} placeholders, then writes the file
        /// unless the resolved name still contains a brace.
        /// </summary>
        private void RunCodeGen(FileInfo codeGenDataFileInfo, System.IO.FileInfo codeGenConfigFileInfo, Helpers.CodeGenDataSourceConfig codeGenDataSourceConfig, List<Helpers.CodeGenDataSourceDynamic> codeGenDataSourceDynamics, Helpers.CodeGenFile codeGenFile, Helpers.CodeGenDataSourceDynamic codeGenFileCodeGenDataSourceDynamic, Helpers.CodeGenDataTableRow codeGenFileCodeGenDataTableRow)
        {
            // Empty rows produce nothing, even when the frequency is Always.
            if (codeGenFileCodeGenDataTableRow.GetIsEmpty())
            {
                return;
            }


            var outputFileNameSb = new StringBuilder();

            // Despite its name, this builder holds the template text that becomes the file
            // content.
            outputFileNameSb.Append(File.ReadAllText(codeGenConfigFileInfo.Directory.FullName + Path.DirectorySeparatorChar + codeGenFile.CodeGenTemplateFileName_Replaced, Encoding.UTF8));

            foreach (var codeGenFileField in codeGenFile.CodeGenFileFields)
            {
                // This row's value in the file's ParentFilterColumnName column becomes the value
                // that child fields compare with their ChildFilterColumnName.
                var parentCodeGenDataTableRowField = codeGenFileCodeGenDataTableRow.CodeGenDataTableRowFields
                    .Where(cr => cr.HeaderCodeGenDataTableRowField.TableRowFieldValue.Equals(codeGenFile.ParentFilterColumnName)).FirstOrDefault();

                // The filter value is null only when the column is absent; a present field with a
                // null value becomes "", because string concatenation treats null as empty.
                RunCodeGenFileField(codeGenDataFileInfo,
                    codeGenConfigFileInfo,
                    codeGenDataSourceConfig,
                    codeGenDataSourceDynamics,
                    codeGenFileField,
                    outputFileNameSb,
                    parentCodeGenDataTableRowField == null ? null : parentCodeGenDataTableRowField.TableRowFieldValue + String.Empty);
            }

            #region Remaining Global

            // Example: Orders.g.config.json gives Orders.
            var rootFileName = codeGenConfigFileInfo.Name.Replace(_CodeGenerationConfigFileExtension, String.Empty);

            outputFileNameSb = outputFileNameSb.Replace(_Marker_RootFileName, rootFileName);

            CodeGenDataTableRowReplaceInStringBuilder(codeGenFileCodeGenDataSourceDynamic, codeGenFileCodeGenDataTableRow, ref outputFileNameSb);

            // The second pass fills {{heading}} placeholders that arrived inside values
            // substituted by the first, such as a value of List<{{Name}}>.
            CodeGenDataTableRowReplaceInStringBuilder(codeGenFileCodeGenDataSourceDynamic, codeGenFileCodeGenDataTableRow, ref outputFileNameSb);

            var tempSb = new StringBuilder(codeGenFile.CodeGenOutputFileName_Replaced);

            // The returned validity is ignored; when the first column is empty nothing is
            // replaced, so placeholders stay in the name and the check below catches them.
            CodeGenDataTableRowReplaceInStringBuilder(codeGenFileCodeGenDataSourceDynamic, codeGenFileCodeGenDataTableRow, ref tempSb);

            var outputFileName = tempSb.ToString();

            // Any remaining '{' skips the write, such as {{Name}}.cs left unresolved or a literal
            // brace in the name.
            if (outputFileName.Contains("{"))
            {
                Console.WriteLine("Skipping Row because it doesn't have valid values");
                return;
            }

            // Any existing file at this path is overwritten.
            File.WriteAllText(codeGenConfigFileInfo.Directory.FullName + Path.DirectorySeparatorChar + outputFileName, outputFileNameSb.ToString(), Encoding.UTF8);
            #endregion

        }


        /// <summary>
        /// Expands one field into stringBuilder. Config fields fill the global markers; other
        /// fields gather text from each qualifying row of their table, recurse into child fields
        /// per row, and replace the field's Find text with the result. StringBuilder.Replace and
        /// Append edit in place and return the same instance, so the caller sees every change.
        /// </summary>
        private void RunCodeGenFileField(FileInfo codeGenDataFileInfo, System.IO.FileInfo codeGenConfigFileInfo, Helpers.CodeGenDataSourceConfig codeGenDataSourceConfig, List<Helpers.CodeGenDataSourceDynamic> codeGenDataSourceDynamics, Helpers.CodeGenFileField codeGenFileField, StringBuilder stringBuilder, string parentFilterColumnValue)
        {
            #region Lookup Data Source Data

            // Replaces three markers across the whole builder and returns; RootFileName is left
            // for RunCodeGen.
            if (codeGenFileField.CodeGenFileFieldReplace.DataTableName == _ConfigDataSourceTableName)
            {
                stringBuilder = stringBuilder.Replace(_Marker_CSAppVersionPaddedFileNameFriendly, codeGenDataSourceConfig.CSAppVersionPaddedFileNameFriendly);
                stringBuilder = stringBuilder.Replace(_Marker_CSAppVersion, codeGenDataSourceConfig.CSAppVersion.ToString(_CSAppVersionFormat));
                stringBuilder = stringBuilder.Replace(_Marker_IsReady, codeGenDataSourceConfig.IsReadyAsString);
                return;
            }

            var applicableData = codeGenDataSourceDynamics.Where(c => c.CodeGenDataTable.DataTableName == codeGenFileField.CodeGenFileFieldReplace.DataTableName).ToList();

            // Exactly one table must carry the name; zero or several matches abort the whole run.
            if (applicableData == null || applicableData.Count() == 0)
            {
                var phrase1 = $"No Applicable Table to generate from for the name {codeGenFileField.CodeGenFileFieldReplace.DataTableName} !\nCodeGen cannot continue";
                Console.WriteLine(phrase1);
                throw new BreakoutException(phrase1);
            }

            if (applicableData.Count() > 1)
            {
                var phrase1 = $"More than 1 Table found with the name {codeGenFileField.CodeGenFileFieldReplace.DataTableName} !\nCodeGen cannot continue";
                Console.WriteLine(phrase1);
                throw new BreakoutException(phrase1);
            }

            var currentDataSourceDynamic = applicableData[0];

            #endregion

            switch (codeGenFileField.CodeGenFileFieldReplace.CodeGenReplaceTypeEnum)
            {

                case CSCli.CodeGenReplaceTypeEnum._ReplaceFromHeadingsAndFields:
                    // Only ForEach is handled; any other CodeGenTypeEnum leaves the Find text in
                    // the builder untouched.
                    switch (codeGenFileField.CodeGenTypeEnum)
                    {
                        #region CodeGenTypeEnum.{ForEach}
                        case CSCli.CSCodeGenTypeEnum.ForEach:

                            var numberOfCurrentDataSourceDynamicCodeGenDataTableRows = currentDataSourceDynamic.CodeGenDataTable.CodeGenDataTableRows.Count;

                            var codeGenFileFieldNewSb = new StringBuilder();

                            for (var currentDataSourceDynamicCodeGenDataTableRowIndex = 0; currentDataSourceDynamicCodeGenDataTableRowIndex < numberOfCurrentDataSourceDynamicCodeGenDataTableRows; currentDataSourceDynamicCodeGenDataTableRowIndex++)
                            {
                                var codeGenDataTableRow = currentDataSourceDynamic.CodeGenDataTable.CodeGenDataTableRows[currentDataSourceDynamicCodeGenDataTableRowIndex];

                                // Here skipRow being true means the row is kept, and header rows
                                // start out dropped.
                                var skipRow = !codeGenDataTableRow.IsHeaderDataTableRow;


                                // Only rows whose value in the child column equals the parent
                                // value pass; a null parent value or an absent column drops every
                                // row.
                                if(skipRow && !codeGenFileField.CodeGenFileFieldReplace.ChildFilterColumnName.IsNullOrEmpty())
                                {
                                    skipRow = codeGenDataTableRow.CodeGenDataTableRowFields.Where(fr => (fr.HeaderCodeGenDataTableRowField.TableRowFieldValue.Equals(codeGenFileField.CodeGenFileFieldReplace.ChildFilterColumnName) && fr.TableRowFieldValue != null && fr.TableRowFieldValue.Equals(parentFilterColumnValue))).FirstOrDefault() != null;
                                }

                                // Filters combine with AND: each one recomputes skipRow from
                                // scratch, and the loop stops at the first that fails.
                                if (skipRow && (codeGenFileField.CodeGenFileFieldReplace.CodeGenAdditionalColumnFilters != null) && (codeGenFileField.CodeGenFileFieldReplace.CodeGenAdditionalColumnFilters.Count > 0))
                                {
                                    for (int i = codeGenFileField.CodeGenFileFieldReplace.CodeGenAdditionalColumnFilters.Count, j =0 ; j < i; j++)
                                    {
                                        var additionalCodeGenFilterColumn = codeGenFileField.CodeGenFileFieldReplace.CodeGenAdditionalColumnFilters[j];
                                        switch (additionalCodeGenFilterColumn.FilterColumnComparisonOperator)
                                        {
                                            case CSCli.CodeGenFilterColumnComparisonOperatorEnum.Equals:
                                                skipRow = codeGenDataTableRow.CodeGenDataTableRowFields.Where(fr => (fr.HeaderCodeGenDataTableRowField.TableRowFieldValue.Equals(additionalCodeGenFilterColumn.FilterColumnName) && fr.TableRowFieldValue != null && fr.TableRowFieldValue.Equals(additionalCodeGenFilterColumn.FilterColumnValue))).FirstOrDefault() != null;
                                                break;
                                            case CSCli.CodeGenFilterColumnComparisonOperatorEnum.NotEquals:
                                                // A row that lacks the column, or holds null in it,
                                                // fails NotEquals as well.
                                                skipRow = codeGenDataTableRow.CodeGenDataTableRowFields.Where(fr => (fr.HeaderCodeGenDataTableRowField.TableRowFieldValue.Equals(additionalCodeGenFilterColumn.FilterColumnName) && fr.TableRowFieldValue != null && !fr.TableRowFieldValue.Equals(additionalCodeGenFilterColumn.FilterColumnValue))).FirstOrDefault() != null;
                                                break;
                                            case CSCli.CodeGenFilterColumnComparisonOperatorEnum.StartsWith:
                                                skipRow = codeGenDataTableRow.CodeGenDataTableRowFields.Where(fr => (fr.HeaderCodeGenDataTableRowField.TableRowFieldValue.Equals(additionalCodeGenFilterColumn.FilterColumnName) && fr.TableRowFieldValue != null && fr.TableRowFieldValue.StartsWith(additionalCodeGenFilterColumn.FilterColumnValue))).FirstOrDefault() != null;
                                                break;
                                            default:
                                                throw new BreakoutException("Unsupported CodeGenFilterColumnComparisonOperatorEnum " + additionalCodeGenFilterColumn.FilterColumnComparisonOperator.ToString());
                                        }

                                        if (!skipRow)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (skipRow)
                                {
                                    // A fresh builder per row keeps one row's snippet text apart
                                    // from another's.
                                    var codeGenFileFieldChildNewSb = new StringBuilder();

                                    // Additional CodeSnippet was supplied
                                    string codeSnippet = null;
                                    if (codeGenFileField.CodeGenFileFieldReplace.HasCodeSnippet)
                                    {
                                        codeSnippet = codeGenFileField.CodeGenFileFieldReplace.GetCodeSnippetAsString();
                                    }

                                    // With a snippet, the row fills a copy of it in the child
                                    // builder. Without one, the row replaces placeholders directly
                                    // in the caller's builder and the child builder stays empty;
                                    // once a placeholder is replaced, later rows find nothing left
                                    // to replace for it.
                                    if (!codeSnippet.IsNullOrEmpty())
                                    {
                                        // From here skipRow is true only when the row's first
                                        // column is non-empty.
                                        skipRow = CodeGenDataTableRowReplaceInStringBuilder(currentDataSourceDynamic, codeGenDataTableRow, ref codeGenFileFieldChildNewSb, codeSnippet);
                                    }
                                    else
                                    {
                                        skipRow = CodeGenDataTableRowReplaceInStringBuilder(currentDataSourceDynamic, codeGenDataTableRow, ref stringBuilder, codeSnippet);
                                    }

                                    if (skipRow)
                                    {
                                        // RECURSIVE
                                        if (codeGenFileField.CodeGenFileFieldReplace.CodeGenFileFields != null)
                                        {
                                            for (int i = codeGenFileField.CodeGenFileFieldReplace.CodeGenFileFields.Count, j = 0; j < i; j++)
                                            {
                                                var childCodeGenFileField = codeGenFileField.CodeGenFileFieldReplace.CodeGenFileFields[j];

                                                // Children are filtered by this row's value in the
                                                // replace definition's ParentFilterColumnName
                                                // column, and their output lands in this row's
                                                // builder.
                                                var parentCodeGenDataTableRowField = codeGenDataTableRow.CodeGenDataTableRowFields.Where(cr => cr.HeaderCodeGenDataTableRowField.TableRowFieldValue.Equals(codeGenFileField.CodeGenFileFieldReplace.ParentFilterColumnName)).FirstOrDefault();

                                                RunCodeGenFileField(codeGenDataFileInfo, codeGenConfigFileInfo, codeGenDataSourceConfig, codeGenDataSourceDynamics, childCodeGenFileField, codeGenFileFieldChildNewSb, parentCodeGenDataTableRowField == null ? null : parentCodeGenDataTableRowField.TableRowFieldValue + String.Empty);
                                            }
                                        }

                                        // A row whose snippet produced no text adds nothing.
                                        if (skipRow && codeGenFileFieldChildNewSb.Length > 0)
                                        {
                                            codeGenFileFieldNewSb.Append(codeGenFileFieldChildNewSb.ToString());
                                        }
                                    }
                                }
                            }

                            // Example: two kept rows yielding A; and B; turn the Find text into
                            // A;B;. With no kept rows, or no snippet, the Find text is removed.
                            stringBuilder = stringBuilder.Replace(codeGenFileField.Find, ((codeGenFileFieldNewSb.Length > 0) ? codeGenFileFieldNewSb.ToString() : String.Empty));

                            break;
                        #endregion
                    }
                    break;
                default:
                    throw new BreakoutException("Unsupported CodeGenReplaceTypeEnum: " + codeGenFileField.CodeGenFileFieldReplace.CodeGenReplaceTypeEnum.ToString());
            }
        }

        /// <summary>
        /// Replaces each {{heading}} in the whole builder with the row's value, appending
        /// codeSnippet first if given, and returns false when the first heading's value is empty.
        /// Example: headings Name and Type, a row of Id and int, and the snippet public {{Type}}
        /// {{Name}}; give public int Id;.
        /// </summary>
        private static bool CodeGenDataTableRowReplaceInStringBuilder(Helpers.CodeGenDataSourceDynamic codeGenDataSourceDynamic, Helpers.CodeGenDataTableRow currentCodeGenDataTableRow, ref StringBuilder stringBuilder, string codeSnippet = null)
        {

            var numberOfCodeGenDataTableRowColumns = codeGenDataSourceDynamic.CodeGenDataTable.Headings.Count();
            var validRowData = true;

            var snippetToAppendExists = !codeSnippet.IsNullOrEmpty();
            for (var currentCodeGenDataTableRowField = 0; currentCodeGenDataTableRowField < numberOfCodeGenDataTableRowColumns; currentCodeGenDataTableRowField++)
            {


                var header = codeGenDataSourceDynamic.CodeGenDataTable.Headings.ElementAt(currentCodeGenDataTableRowField);


                // A missing field or a null value becomes an empty string.
                var codeGenDataTableRowField = currentCodeGenDataTableRow.CodeGenDataTableRowFields.Where(f => f.HeaderCodeGenDataTableRowField.TableRowFieldValue.Equals(header)).FirstOrDefault();

                var replaceWithValue = (codeGenDataTableRowField != null) && (codeGenDataTableRowField.TableRowFieldValue != null) ? codeGenDataTableRowField.TableRowFieldValue.ToString() : String.Empty;

                // The row is marked invalid before anything is appended or replaced, so the
                // builder is left unchanged.
                if ((currentCodeGenDataTableRowField == 0) && (replaceWithValue.Equals(string.Empty)))
                {
                    validRowData = false;
                    break;
                }

                if (currentCodeGenDataTableRowField == 0)
                {
                    // Additional CodeSnippet was supplied
                    if (snippetToAppendExists)
                    {


                        // The snippet is appended once, at the first column, after validity is
                        // known, so invalid rows add no text.
                        stringBuilder = stringBuilder.Append(codeSnippet);

                    }
                }

                stringBuilder = stringBuilder.Replace("{{" + header + "}}", replaceWithValue);

            }

             return validRowData;

        }

        /// <summary>
        /// Sets CodeGenOutputFileName_Replaced and CodeGenTemplateFileName_Replaced on the shared
        /// CodeGenFile from their originals, filling RootFileName, both version markers and
        /// IsReady. Row {{heading}} placeholders are left for later, and starting from the
        /// originals makes repeated calls give the same result.
        /// </summary>
        private static void ReplaceStaticFieldsInFileNames(System.IO.FileInfo codeGenConfigFileInfo, Helpers.CodeGenDataSourceConfig codeGenDataSourceConfig, Helpers.CodeGenFile codeGenFile)
        {
            #region Global

            // string.Replace removes every occurrence of the extension, not just the trailing one.
            var rootFileName = codeGenConfigFileInfo.Name.Replace(_CodeGenerationConfigFileExtension, String.Empty);

            codeGenFile.CodeGenOutputFileName_Replaced = codeGenFile.CodeGenOutputFileName.Replace(_Marker_RootFileName, rootFileName);
            codeGenFile.CodeGenOutputFileName_Replaced = codeGenFile.CodeGenOutputFileName_Replaced.Replace(_Marker_CSAppVersion, codeGenDataSourceConfig.CSAppVersion.ToString(_CSAppVersionFormat));
            codeGenFile.CodeGenOutputFileName_Replaced = codeGenFile.CodeGenOutputFileName_Replaced.Replace(_Marker_CSAppVersionPaddedFileNameFriendly, codeGenDataSourceConfig.CSAppVersionPaddedFileNameFriendly);
            codeGenFile.CodeGenOutputFileName_Replaced = codeGenFile.CodeGenOutputFileName_Replaced.Replace(_Marker_IsReady, codeGenDataSourceConfig.IsReadyAsString);

            codeGenFile.CodeGenTemplateFileName_Replaced = codeGenFile.CodeGenTemplateFileName.Replace(_Marker_RootFileName, rootFileName);
            codeGenFile.CodeGenTemplateFileName_Replaced = codeGenFile.CodeGenTemplateFileName_Replaced.Replace(_Marker_CSAppVersion, codeGenDataSourceConfig.CSAppVersion.ToString(_CSAppVersionFormat));
            codeGenFile.CodeGenTemplateFileName_Replaced = codeGenFile.CodeGenTemplateFileName_Replaced.Replace(_Marker_CSAppVersionPaddedFileNameFriendly, codeGenDataSourceConfig.CSAppVersionPaddedFileNameFriendly);
            codeGenFile.CodeGenTemplateFileName_Replaced = codeGenFile.CodeGenTemplateFileName_Replaced.Replace(_Marker_IsReady, codeGenDataSourceConfig.IsReadyAsString);

            #endregion
        }



    }
}
