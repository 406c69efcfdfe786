/*
 * Static entry points for getting a context. Each overload checks that an
 * ICsContextCsActionManager is registered in the MvvmLight SimpleIoc default container, resolves
 * it, and forwards its arguments to the matching method. Three overloads fetch a cached context by
 * byte-array key, by string key, or by assembly, namespace and system code; the fourth creates a
 * new context. This class keeps no state of its own.
 */
using System.Reflection;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers;

public static class CsContextHelper
{
    public static async Task<ICsContext> GetCachedCsContextAsync(byte[] csContextKeyByteArray,
        ICsCustomProperties csCustomProperties, string originUrlCors = "")
    {
        ICsContextCsActionManager csContextCsActionManager = null;

        // The manager is resolved from the container on every call rather than held in a field.
        if (GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<ICsContextCsActionManager>())
            csContextCsActionManager = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<ICsContextCsActionManager>();
        // Checking IsRegistered first means a missing registration shows up as this
        // CsBreakoutException rather than as the container's own activation error.
        if (csContextCsActionManager == null)
            throw new CsBreakoutException("You must register a ICsContextCsActionManager!");

        return await csContextCsActionManager.GetCachedCsContextAsync(csContextKeyByteArray, csCustomProperties,
            originUrlCors);
    }

    public static async Task<ICsContext> GetCachedCsContextAsync(string csContextKey,
        ICsCustomProperties csCustomProperties, string originUrlCors = "")
    {
        ICsContextCsActionManager csContextCsActionManager = null;

        if (GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<ICsContextCsActionManager>())
            csContextCsActionManager = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<ICsContextCsActionManager>();
        if (csContextCsActionManager == null)
            throw new CsBreakoutException("You must register a ICsContextCsActionManager!");

        return await csContextCsActionManager.GetCachedCsContextAsync(csContextKey, csCustomProperties,
            originUrlCors);
    }

    public static async Task<ICsContext> GetCachedCsContextAsync(Assembly assembly, string nameSpace,
        string csSystemCode, bool isDebugging, bool isServer, ICsCustomProperties csCustomProperties,
        string originUrlCors = "")
    {
        ICsContextCsActionManager csContextCsActionManager = null;

        if (GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<ICsContextCsActionManager>())
            csContextCsActionManager = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<ICsContextCsActionManager>();
        if (csContextCsActionManager == null)
            throw new CsBreakoutException("You must register a ICsContextCsActionManager!");

        return await csContextCsActionManager.GetCachedCsContextAsync(assembly, nameSpace, csSystemCode, isDebugging,
            isServer, csCustomProperties, originUrlCors);
    }

    /// <summary>
    /// Unlike the cached overloads, this one takes an explicit data region and environment instead
    /// of debugging and server flags, and asks the manager for a new context.
    /// </summary>
    public static async Task<ICsContext> GetNewCsContextAsync(string csContextKey, Assembly assembly,
        string nameSpace, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum,
        CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, bool isServer, ICsCustomProperties csCustomProperties,
        string originUrlCors = "")
    {
        ICsContextCsActionManager csContextCsActionManager = null;

        if (GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<ICsContextCsActionManager>())
            csContextCsActionManager = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<ICsContextCsActionManager>();

        if (csContextCsActionManager == null)
            throw new CsBreakoutException("You must register a ICsContextCsActionManager!");

        return await csContextCsActionManager.GetNewCsContextAsync(csContextKey, assembly, nameSpace,
            csDataRegionCodeEnum, csEnvironmentCodeEnum, isServer, csCustomProperties, originUrlCors);
    }
}
