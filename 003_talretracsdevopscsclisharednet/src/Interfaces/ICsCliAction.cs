namespace talretra.cs.devops.cscli.shared.net.Interfaces
{
    /// <summary>
    /// Interface for all CsCli actions.
    /// </summary>
    public interface ICsCliAction
    {
        /// <summary>
        /// Execute the action.
        /// </summary>
        /// <param name="csCliArguments">Arguments for task "argument list"</param>
        bool Execute(Helpers.CsCliArguments csCliArguments);
    }
}
