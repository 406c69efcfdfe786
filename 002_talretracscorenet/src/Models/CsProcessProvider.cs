/*
 * Model record for a process provider that holds a display name, a class-name string and an active
 * flag. Each value is stored through the base SetProperty, and the provider name doubles as its
 * list label.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

public class CsProcessProvider : CsModelBaseT<CsProcessProvider>
{
    #region Properties and indexers

    private String _processProviderName;

    private String _processProviderClassName;

    private Boolean _isActive;




    /// <summary>
    /// Setters pass the backing field by reference to the base SetProperty instead of assigning it.
    /// </summary>
    public String ProcessProviderName
    {
        get
        {
            return _processProviderName;
        }
        set
        {
            SetProperty(ref _processProviderName, value);
        }
    }

    public String ProcessProviderClassName
    {
        get
        {
            return _processProviderClassName;
        }
        set
        {
            SetProperty(ref _processProviderClassName, value);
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
    /// Returns ProcessProviderName as is, so a provider whose name was never set gives a null
    /// label.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        return ProcessProviderName;
    }

    #endregion
}
