/*
 * Describes one section of a view: the owning view id, a section type, the concept the section
 * shows, a concept aspect used as a filter, and a display name. Three getters turn the stored ids
 * into objects: the owning view, the section's concept and the filter aspect. Each one goes
 * through the model helper, using the default database of the referenced type. Records default to
 * the CS database unless the instance is also a device sync record.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Collections;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Models
{
  /// <summary>
  /// The CSViewSection class
  /// </summary>
  /// <seealso cref="CSModelBaseT&lt;CSViewSection&gt;" />
  /// <seealso cref="ICSViewSection" />
  public class CSViewSection : CSModelBaseT<CSViewSection>, ICSViewSection
  {
    #region Variables and Properties
    public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

    private Guid _CSViewId;

    public Guid CSViewId
    {
      get { return _CSViewId; }
      set { this.SetProperty(ref _CSViewId, value); }
    }

    private CSEnums.CSViewSectionTypeEnum _CSViewSectionTypeEnum;

    public CSEnums.CSViewSectionTypeEnum CSViewSectionTypeEnum
    {
      get { return _CSViewSectionTypeEnum; }
      set { this.SetProperty(ref _CSViewSectionTypeEnum, value); }
    }

    private Guid _AppViewSectionCSConceptId;

    public Guid AppViewSectionCSConceptId
    {
      get { return _AppViewSectionCSConceptId; }
      set { this.SetProperty(ref _AppViewSectionCSConceptId, value); }
    }

    private Guid _FilterAppViewSectionCSConceptAspect;

    /// <summary>
    /// Holds the id of a concept aspect, not the aspect itself;
    /// Selected_FilterAppViewSectionCSConceptAspect_CSConceptAspect resolves it.
    /// </summary>
    public Guid FilterAppViewSectionCSConceptAspect
    {
      get { return _FilterAppViewSectionCSConceptAspect; }
      set { this.SetProperty(ref _FilterAppViewSectionCSConceptAspect, value); }
    }

    private String _AppViewSectionName;

    public String AppViewSectionName
    {
      get { return _AppViewSectionName; }
      set { this.SetProperty(ref _AppViewSectionName, value); }
    }

    /// <summary>
    /// Each read checks initialization and opens a connection container that is disposed before
    /// returning. It then replaces the cached view with the helper's result for the current
    /// CSViewId. The lookup targets CSView's default database, not this section's.
    /// </summary>
    [JsonIgnore]
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    public ICSView Selected_CSViewId_CSView
    {
      get
      {
        ValidateIsInitialized();

        using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
        {
          _Selected_CSViewId_CSView = (ICSView)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSView>(
            CSContext,
            CSView.DefaultTargetPersistenceCSDatabaseEnum,
            csPersistenceConnectionWrappersContainer,
            _Selected_CSViewId_CSView,
            CSViewId);
        };
        return _Selected_CSViewId_CSView;
      }
    }

    /// <summary>
    /// Cache passed back to the helper as the previous value on the next read.
    /// </summary>
    private ICSView _Selected_CSViewId_CSView;

    #endregion

    #region Constructors

    #endregion

    #region Instance Methods

    /// <summary>
    /// Only forwards to the base. Unlike CSViewSectionAddAction, it takes no id from the parent, so
    /// nothing here sets CSViewId.
    /// </summary>
    public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
    {
      base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
    }

    /// <summary>
    /// A section without a name lists as null.
    /// </summary>
    public override string GetUIListName() => this.AppViewSectionName;

    /// <summary>
    /// Falls back to the static CS default only when the instance is not an
    /// ICSDeviceDataSyncRecord.
    /// </summary>
    public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
    {
      ICSDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICSDeviceDataSyncRecord;

      if (csDeviceDataSyncRecord == null)
      {
        return DefaultTargetPersistenceCSDatabaseEnum;
      }

      return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
    }
    #endregion

    #region Public

  
    /// <summary>
    /// Same pattern as the view lookup, but resolves AppViewSectionCSConceptId against CSConcept's
    /// default database.
    /// </summary>
    [JsonIgnore]
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    public ICSConcept Selected_AppViewSectionCSConceptId_CSConcept
    {
      get
      {
        ValidateIsInitialized();

        using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
        {
          _Selected_AppViewSectionCSConceptId_CSConcept = (ICSConcept)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(
            CSContext,
            CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
            csPersistenceConnectionWrappersContainer,
            _Selected_AppViewSectionCSConceptId_CSConcept,
            AppViewSectionCSConceptId);
        };
        return _Selected_AppViewSectionCSConceptId_CSConcept;
      }
    }
    
    private ICSConcept _Selected_AppViewSectionCSConceptId_CSConcept;
    
    /// <summary>
    /// Resolves the filter aspect from its id against CSConceptAspect's default database, doing a
    /// fresh lookup through the helper on every read.
    /// </summary>
    [JsonIgnore]
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    public ICSConceptAspect Selected_FilterAppViewSectionCSConceptAspect_CSConceptAspect
    {
      get
      {
        ValidateIsInitialized();

        using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
        {
          _Selected_FilterAppViewSectionCSConceptAspect_CSConceptAspect = (ICSConceptAspect)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSConceptAspect>(
            CSContext,
            CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum,
            csPersistenceConnectionWrappersContainer,
            _Selected_FilterAppViewSectionCSConceptAspect_CSConceptAspect,
            FilterAppViewSectionCSConceptAspect);
        };
        return _Selected_FilterAppViewSectionCSConceptAspect_CSConceptAspect;
      }
    }
    
    private ICSConceptAspect _Selected_FilterAppViewSectionCSConceptAspect_CSConceptAspect;
    

    #endregion
  }
}
