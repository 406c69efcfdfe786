// ReSharper disable once CheckNamespace

namespace talretra.cs.devops.cscli.shared.net.Helpers;

/// <summary>
/// Outcome of RunProcess; Successful defaults to false.
/// </summary>
public class ProcessResult
{
    public bool Successful { get; set; }
    public string Message { get; set; }
}
