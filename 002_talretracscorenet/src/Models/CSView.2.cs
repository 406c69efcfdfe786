/*
 * Describes a view: its single and plural app names, whether it is the initial view, and an
 * optional primary concept. The primary concept id is nullable.
 * Selected_PrimaryCSConceptId_CSConcept resolves that id to a concept object through the model
 * helper each time it is read. GetCSModelIndexs adds two non-unique single-column indexes, one per
 * name, to the base list. Records default to the CS database unless the instance is also a device
 * sync record.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Collections;

namespace talretra.cs.core.net.Models
{
  /// <summary>
  /// The CSView class
  /// </summary>
  /// <seealso cref="CSModelBaseT&lt;CSView&gt;" />
  /// <seealso cref="ICSView" />
  public class CSView : CSModelBaseT<CSView>, ICSView
  {
    #region Variables and Properties
    public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

    /// <summary>
    /// Null means the view has no primary concept; the nullable value is passed unchanged to the
    /// lookup below.
    /// </summary>
    private Nullable<Guid> _PrimaryCSConceptId;

    public Nullable<Guid> PrimaryCSConceptId
    {
      get { return _PrimaryCSConceptId; }
      set { this.SetProperty(ref _PrimaryCSConceptId, value); }
    }

    private String _AppViewName;

    public String AppViewName
    {
      get { return _AppViewName; }
      set { this.SetProperty(ref _AppViewName, value); }
    }

    private String _AppMultipleViewName;

    public String AppMultipleViewName
    {
      get { return _AppMultipleViewName; }
      set { this.SetProperty(ref _AppMultipleViewName, value); }
    }

    private bool _IsInitialView;

    public bool IsInitialView
    {
      get { return _IsInitialView; }
      set { this.SetProperty(ref _IsInitialView, value); }
    }

    /// <summary>
    /// Excluded from JSON and from persistence on both sides. Each read validates initialization
    /// and takes a new connection container from SimpleIoc without caching. It then stores the
    /// helper's result as the new cached concept; the container is disposed before the value is
    /// returned.
    /// </summary>
    [JsonIgnore]
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    public ICSConcept Selected_PrimaryCSConceptId_CSConcept
    {
      get
      {
        ValidateIsInitialized();

        using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
        {
          _Selected_PrimaryCSConceptId_CSConcept = (ICSConcept)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(
            CSContext,
            CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
            csPersistenceConnectionWrappersContainer,
            _Selected_PrimaryCSConceptId_CSConcept,
            PrimaryCSConceptId);
        };
        return _Selected_PrimaryCSConceptId_CSConcept;
      }
    }

    private ICSConcept _Selected_PrimaryCSConceptId_CSConcept;

    #endregion

    #region Constructors

    #endregion

    #region Instance Methods

    /// <summary>
    /// Only forwards to the base, so a view gets exactly the base defaults. Any view-specific
    /// defaults would have to follow this call.
    /// </summary>
    public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
    {
      base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
    }

    /// <summary>
    /// Lists show the single view name; a view without one lists as null.
    /// </summary>
    public override string GetUIListName() => this.AppViewName;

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
    /// Both indexes are non-unique, so two views may share a name. Each index has its own literal
    /// GUID, so its id stays the same across calls.
    /// </summary>
    public override List<CSModelIndex> GetCSModelIndexs()
    {
      var result = base.GetCSModelIndexs();
      {
        List<CSConceptAspectIndex> csConceptAspectIndexs = new List<CSConceptAspectIndex>();

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSView.AppViewName),
          IsAscending = true
        });

        result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
          csModelIndexGUIDId: new Guid("c006e2ac-bbef-4b4d-830b-aac4eefcbb2f"),

          isUnique: false,
          csConceptAspectIndexs: csConceptAspectIndexs));
      };
      {
        List<CSConceptAspectIndex> csConceptAspectIndexs = new List<CSConceptAspectIndex>();

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSView.AppMultipleViewName),
          IsAscending = true
        });

        result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
          csModelIndexGUIDId: new Guid("33cf32fe-fced-4820-bcc3-027226581ecb"),

          isUnique: false,
          csConceptAspectIndexs: csConceptAspectIndexs));
      };
      return result;
    }
    #endregion
  }
}
