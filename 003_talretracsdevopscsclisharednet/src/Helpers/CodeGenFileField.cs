/*
 * Holds one find/replace rule: the text to Find, how its replacement is built, the generation type
 * and a chunking flag.
 */
namespace talretra.cs.devops.cscli.shared.net.Helpers;

public class CodeGenFileField
{
    public CsCli.CsCodeGenTypeEnum CodeGenTypeEnum { get; set; }
    public string Find { get; set; }
    public CodeGenFileFieldReplace CodeGenFileFieldReplace { get; set; }
    public bool IsChunkingEnabled { get; set; }
}
