/*
 * Holds the outcome of one validation: which concept and which record were checked
 * (ValidatingCSConceptId, ValidatingId), whether the check finished, whether it passed, and the
 * message shown in lists. Every setter passes its backing field to the base SetProperty.
 * Selected_ValidatingCSConceptId_CSConcept turns the stored concept id into a concept object when
 * it is read. Records default to the App database unless the instance is also a device sync
 * record.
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
  public class CSValidationResult : CSModelBaseT<CSValidationResult>, ICSValidationResult

  {
    /// <summary>
    /// Lists show the message text, so a result without a message lists as null.
    /// </summary>
    public override string GetUIListName() => this.ResultMessage;

    public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.App;

    #region Variables and Properties

    private Guid _ValidatingCSConceptId;

    public Guid ValidatingCSConceptId
    {
      get { return _ValidatingCSConceptId; }
      set { this.SetProperty(ref _ValidatingCSConceptId, value); }
    }

    private bool _IsCompleted;

    public bool IsCompleted
    {
      get { return _IsCompleted; }
      set { this.SetProperty(ref _IsCompleted, value); }
    }

    private bool _ResultIsSuccessful;

    public bool ResultIsSuccessful
    {
      get { return _ResultIsSuccessful; }
      set { this.SetProperty(ref _ResultIsSuccessful, value); }
    }

    private string _ResultMessage;

    public string ResultMessage
    {
      get { return _ResultMessage; }
      set { this.SetProperty(ref _ResultMessage, value); }
    }

    private Guid _ValidatingId;

    public Guid ValidatingId
    {
      get { return _ValidatingId; }
      set { this.SetProperty(ref _ValidatingId, value); }
    }

    /// <summary>
    /// Excluded from JSON and from persistence on both sides. Each read checks initialization and
    /// takes a new connection container from SimpleIoc without caching. It then stores whatever the
    /// model helper returns for the current ValidatingCSConceptId as the new cached concept. The
    /// container is disposed before the value is returned.
    /// </summary>
    [JsonIgnore]
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    public ICSConcept Selected_ValidatingCSConceptId_CSConcept
    {
      get
      {
        ValidateIsInitialized();

        using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
        {
          _Selected_ValidatingCSConceptId_CSConcept = (ICSConcept)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(
            CSContext,
            CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
            csPersistenceConnectionWrappersContainer,
            _Selected_ValidatingCSConceptId_CSConcept,
            ValidatingCSConceptId);
        };
        return _Selected_ValidatingCSConceptId_CSConcept;
      }
    }

    /// <summary>
    /// Cache that is handed back to the helper on each read; only the getter above writes it.
    /// </summary>
    private ICSConcept _Selected_ValidatingCSConceptId_CSConcept;

    #endregion

    #region Constructors

    #endregion

    #region Instance Methods

    /// <summary>
    /// An instance that implements ICSDeviceDataSyncRecord uses its own TargetCSDatabaseEnum; any
    /// other instance falls back to the static App default.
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
  }
}
