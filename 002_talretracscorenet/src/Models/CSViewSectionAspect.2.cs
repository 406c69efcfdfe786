/*
 * Places one concept aspect into a view section with an integer order. It resolves both ends into
 * objects: the owning section and the aspect. Its list name is the translated display name of that
 * aspect, so showing it in a list triggers an aspect lookup. Records default to the CS database
 * unless the instance is also a device sync record.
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
  /// The CSViewSectionAspect class
  /// </summary>
  /// <seealso cref="CSModelBaseT&lt;CSViewSectionAspect&gt;" />
  /// <seealso cref="ICSViewSectionAspect" />
  public class CSViewSectionAspect : CSModelBaseT<CSViewSectionAspect>, ICSViewSectionAspect
  {
    #region Variables and Properties
    public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

    private Guid _CSViewSectionId;

    public Guid CSViewSectionId
    {
      get { return _CSViewSectionId; }
      set { this.SetProperty(ref _CSViewSectionId, value); }
    }

    private Guid _AppViewSectionCSConceptAspectId;

    public Guid AppViewSectionCSConceptAspectId
    {
      get { return _AppViewSectionCSConceptAspectId; }
      set { this.SetProperty(ref _AppViewSectionCSConceptAspectId, value); }
    }

    /// <summary>
    /// Stored as given; nothing here checks its range or its uniqueness within a section.
    /// </summary>
    private Int32 _AppViewSectionAspectOrder;

    public Int32 AppViewSectionAspectOrder
    {
      get { return _AppViewSectionAspectOrder; }
      set { this.SetProperty(ref _AppViewSectionAspectOrder, value); }
    }

    /// <summary>
    /// Each read validates initialization and opens a disposable connection container. It then has
    /// the helper refresh the cached section from CSViewSectionId, using CSViewSection's default
    /// database.
    /// </summary>
    [JsonIgnore]
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    public ICSViewSection Selected_CSViewSectionId_CSViewSection
    {
      get
      {
        ValidateIsInitialized();

        using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
        {
          _Selected_CSViewSectionId_CSViewSection = (ICSViewSection)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSViewSection>(
            CSContext,
            CSViewSection.DefaultTargetPersistenceCSDatabaseEnum,
            csPersistenceConnectionWrappersContainer,
            _Selected_CSViewSectionId_CSViewSection,
            CSViewSectionId);
        };
        return _Selected_CSViewSectionId_CSViewSection;
      }
    }

    private ICSViewSection _Selected_CSViewSectionId_CSViewSection;

    #endregion

    #region Constructors

    #endregion

    #region Instance Methods

    /// <summary>
    /// Only forwards to the base; the section id is not taken from the parent here.
    /// </summary>
    public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
    {
      base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
    }

    /// <summary>
    /// Goes through the aspect getter below, so it needs an initialized model and does a lookup on
    /// every call. If the lookup yields null, null is what gets passed to Translate.
    /// </summary>
    public override string GetUIListName() => CSLanguageHelper.SharedInstance.Translate(this.Selected_AppViewSectionCSConceptAspectId_CSConceptAspect?.AspectDisplayName);

    /// <summary>
    /// Returns the instance's own TargetCSDatabaseEnum only when it implements
    /// ICSDeviceDataSyncRecord; otherwise it returns the static CS default.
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
    /// Resolves AppViewSectionCSConceptAspectId against CSConceptAspect's default database. On
    /// every read, it replaces the cached aspect with the helper's result.
    /// </summary>
    [JsonIgnore]
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    public ICSConceptAspect Selected_AppViewSectionCSConceptAspectId_CSConceptAspect
    {
      get
      {
        ValidateIsInitialized();

        using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
        {
          _Selected_AppViewSectionCSConceptAspectId_CSConceptAspect = (ICSConceptAspect)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSConceptAspect>(
            CSContext,
            CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum,
            csPersistenceConnectionWrappersContainer,
            _Selected_AppViewSectionCSConceptAspectId_CSConceptAspect,
            AppViewSectionCSConceptAspectId);
        };
        return _Selected_AppViewSectionCSConceptAspectId_CSConceptAspect;
      }
    }
    
    /// <summary>
    /// Written only by the getter above and handed back to the helper as the previous value.
    /// </summary>
    private ICSConceptAspect _Selected_AppViewSectionCSConceptAspectId_CSConceptAspect;
    

    #endregion
  }
}
