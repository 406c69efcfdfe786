namespace talretra.cs.core.net.Interfaces  { 
    /// <summary>
    /// An instance of ICsContextCsActionManager is returned by CsActionManagerQuanorioBase, after calling CsActionManager.GetContextCsActionManagerAsync 
    /// </summary>
    public interface ICsContextCsActionManager   { 
        /// <summary>
        /// Get the stored CsContextKey from the current device according to specific Filters.
        /// </summary>
        /// <param name="csSystemCode"> The CsConcepts system code for this client</param>
        /// <param name="isDebugging"> If in debug mode or not</param>
        /// <param name="csEnvironmentCodeEnum"> The environment like PROD, UAT, QA, DEV, etc</param>
        /// <param name="csCustomProperties"> Platform specific things (like the filename for a mobile device)  </param>
        /// <returns> A CsContextKey, or a String.empty, if the record is not available. </returns>
        System.Threading.Tasks.Task<string> GetStoredCsContextKeyAsync(string csSystemCode,bool isDebugging,talretra.cs.core.net.Enums.CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum,talretra.cs.core.net.Interfaces.ICsCustomProperties csCustomProperties); 
        /// <summary>
        /// Set the stored CsContextKey from the current device according to specific Filters.
        /// </summary>
        /// <param name="csSystemCode"></param>
        /// <param name="isDebugging"></param>
        /// <param name="csEnvironmentCodeEnum"></param>
        /// <param name="csContextKey"> May be obtained from the CsContextCsActionManager after a call </param>
        /// <param name="csCustomProperties"> Platform specific things (like the filename for a mobile device) </param>
        /// <returns></returns>
        System.Threading.Tasks.Task<bool> SetStoredCsContextKeyAsync(string csSystemCode,bool isDebugging,talretra.cs.core.net.Enums.CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum,string csContextKey,talretra.cs.core.net.Interfaces.ICsCustomProperties csCustomProperties); 
        /// <summary>
        /// Get CsContext surrogate object not associated to a client connection yet.
        /// </summary>
        /// <param name="csContextKey"></param>
        /// <param name="assembly"></param>
        /// <param name="nameSpace"></param>
        /// <param name="csDataRegionCodeEnum"></param>
        /// <param name="csEnvironmentCodeEnum"></param>
        /// <param name="isServer"></param>
        /// <param name="csCustomProperties"></param>
        /// <param name="originUrlCors"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsContext> GetNewCsContextAsync(string csContextKey,System.Reflection.Assembly assembly,string nameSpace,talretra.cs.core.net.Enums.CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum,talretra.cs.core.net.Enums.CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum,bool isServer,talretra.cs.core.net.Interfaces.ICsCustomProperties csCustomProperties,string originUrlCors=""); 
        /// <summary>
        /// Get CsContext cached or stored on the device, a surrogate object not associated to a connection (to be entirely recreated by user depending on source)
        /// </summary>
        /// <param name="csContextKeyByteArray"></param>
        /// <param name="csCustomProperties"></param>
        /// <param name="originUrlCors"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsContext> GetCachedCsContextAsync(byte[] csContextKeyByteArray,talretra.cs.core.net.Interfaces.ICsCustomProperties csCustomProperties,string originUrlCors=""); 
        /// <summary>
        /// Get CsContext cached or stored on the device, a surrogate object not associated to a connection (to be entirely recreated by user depending on source)
        /// </summary>
        /// <param name="csContextKey"></param>
        /// <param name="csCustomProperties"></param>
        /// <param name="originUrlCors"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsContext> GetCachedCsContextAsync(string csContextKey,talretra.cs.core.net.Interfaces.ICsCustomProperties csCustomProperties,string originUrlCors=""); 
        /// <summary>
        /// Get cached or stored CsContext surrogate object
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="nameSpace"></param>
        /// <param name="csSystemCode"></param>
        /// <param name="isDebugging"></param>
        /// <param name="isServer"></param>
        /// <param name="csCustomProperties"></param>
        /// <param name="originUrlCors"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsContext> GetCachedCsContextAsync(System.Reflection.Assembly assembly,string nameSpace,string csSystemCode,bool isDebugging,bool isServer,talretra.cs.core.net.Interfaces.ICsCustomProperties csCustomProperties,string originUrlCors=""); 
    }
}
