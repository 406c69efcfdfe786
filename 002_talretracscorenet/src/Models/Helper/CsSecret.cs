/*
 * Pairs a secret value with its secret type and the environment it belongs to.
 */
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models.Helper;

public class CsSecret
{
    public CsEnvironmentCodeEnum CsEnvironmentCode { get; set; }
    public CsSecretTypeEnum CsSecretType { get; set; }
    public string Value { get; set; }
}
