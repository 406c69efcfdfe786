/*
 * Groups what one code-generation data file yields: its FileInfo, the values from its config
 * sheet, a list of sheet tables and a kind flag.
 */
using System.Collections.Generic;
using System.IO;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenDataSource
{
    public bool IsCornerstonesCodeGenDataSource { get; set; }
    public FileInfo CodeGenDataFileInfo { get; set; }
    public CodeGenDataSourceConfig CodeGenDataSourceConfig { get; set; }
    public List<CodeGenDataSourceDynamic> CodeGenDataSourceDynamics { get; set; }
}
