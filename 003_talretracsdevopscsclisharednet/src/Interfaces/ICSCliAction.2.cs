/*
 * Contract for CLI actions: Execute runs one with parsed arguments, returning a flag.
 */
namespace talretra.cs.devops.cscli.shared.net.Interfaces
{
    public interface ICSCliAction
    {
        bool Execute(Helpers.CSCliArguments csCliArguments);
    }
}
