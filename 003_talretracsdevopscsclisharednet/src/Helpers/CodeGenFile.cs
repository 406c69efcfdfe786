/*
 * Holds the settings for one generated file as plain properties: template and output names, each
 * with a _Replaced companion; the source table and parent filter column; frequency, delete
 * pattern, data source and generation type; its find/replace fields; and a processed-row count.
 */
using System.Collections.Generic;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenFile
{
    public string CodeGenTemplateFileName { get; set; }
    public string CodeGenTemplateFileName_Replaced { get; set; }
    public string CodeGenOutputFileName { get; set; }
    public string CodeGenOutputFileName_Replaced { get; set; }

    public string DataTableName { get; set; }

    public string ParentFilterColumnName { get; set; }
    
    public CsCli.CodeGenFrequencyEnum CodeGenFrequencyEnum { get; set; }

    public string CodeGenDeleteBeforeSearchPattern { get; set; }
    
    public CsCli.CodeGenDataSourceEnum CodeGenDataSourceEnum { get; set; }
    public CsCli.CsCodeGenTypeEnum CodeGenTypeEnum { get; set; }

    public List<CodeGenFileField> CodeGenFileFields { get; set; }

    public long NoOfRowsProcessed { get; set; }
}
