/*
 * Model record for a process step section provider that holds a display name, a class-name string
 * and an active flag. Each value is written through the base SetProperty, and the provider name is
 * reused as its list label.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

public class CsProcessStepSectionProvider : CsModelBaseT<CsProcessStepSectionProvider>
{
    #region Properties and indexers

    private String _processStepSectionProviderName;

    private String _processStepSectionProviderClassName;

    private Boolean _isActive;




    /// <summary>
    /// Like the other setters here, this passes the backing field by reference to the base
    /// SetProperty rather than assigning it.
    /// </summary>
    public String ProcessStepSectionProviderName
    {
        get
        {
            return _processStepSectionProviderName;
        }
        set
        {
            SetProperty(ref _processStepSectionProviderName, value);
        }
    }

    public String ProcessStepSectionProviderClassName
    {
        get
        {
            return _processStepSectionProviderClassName;
        }
        set
        {
            SetProperty(ref _processStepSectionProviderClassName, value);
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
    /// Returns ProcessStepSectionProviderName unchanged, so an instance with no name set gives a
    /// null label.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        return ProcessStepSectionProviderName;
    }

    #endregion
}
