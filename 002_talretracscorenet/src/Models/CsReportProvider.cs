/*
 * Model record for a report provider that holds a display name, a class-name string, an active
 * flag and an offline-mode flag. Every setter routes through the base SetProperty, and the
 * provider name serves as its list label.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

public class CsReportProvider : CsModelBaseT<CsReportProvider>
{
    #region Properties and indexers

    private String _reportProviderName;

    private String _reportProviderClassName;

    private Boolean _isActive;

    /// <summary>
    /// Independent of _isActive; nothing in this class ties the two flags together.
    /// </summary>
    private Boolean _isAppOfflineModeAllowed;




    /// <summary>
    /// Setters pass the backing field by reference to the base SetProperty rather than assigning it
    /// directly.
    /// </summary>
    public String ReportProviderName
    {
        get
        {
            return _reportProviderName;
        }
        set
        {
            SetProperty(ref _reportProviderName, value);
        }
    }

    public String ReportProviderClassName
    {
        get
        {
            return _reportProviderClassName;
        }
        set
        {
            SetProperty(ref _reportProviderClassName, value);
        }
    }

    public Boolean IsAppOfflineModeAllowed
    {
        get
        {
            return _isAppOfflineModeAllowed;
        }
        set
        {
            SetProperty(ref _isAppOfflineModeAllowed, value);
        }
    }

    public Boolean IsActive
    {
        get
        {
            return _isActive;
        }
        set
        {
            SetProperty(ref _isActive, value);
        }
    }


    #endregion

    #region CsModelBase

    /// <summary>
    /// Returns ReportProviderName unchanged, so a provider whose name was never set gives a null
    /// label.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        return ReportProviderName;
    }

    #endregion
}
