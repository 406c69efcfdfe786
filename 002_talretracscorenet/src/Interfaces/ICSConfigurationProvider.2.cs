/*
 * Declares two getters that report the current environment code and the current data region code
 * as CSEnums values.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSConfigurationProvider
    {
        CSEnums.CSEnvironmentCodeEnum GetCSEnvironmentCodeEnum();
        CSEnums.CSDataRegionCodeEnum GetCSDataRegionCodeEnum();
    }
}
