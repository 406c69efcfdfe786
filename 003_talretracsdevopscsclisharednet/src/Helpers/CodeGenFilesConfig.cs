/*
 * Holds the top-level list of files to generate; the list starts empty, not null.
 */
using System.Collections.Generic;

namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenFilesConfig
{
    public List<CodeGenFile> CodeGenFiles { get; set; } = new();
}
