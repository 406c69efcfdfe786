/*
 * Declares a synchronous lookup of a secret by environment and secret type.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsSecretsProvider {
    Models.Helper.CsSecret GetCsSecret(CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsSecretTypeEnum csSecretType);
}
