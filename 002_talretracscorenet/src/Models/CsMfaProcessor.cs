/*
 * Persistable model record keyed by an MFA type enum that links back to a caller concept, a caller
 * view navigation request and a caller item by Guid, with an IsProcessed flag and a text result.
 * Every scalar property stores through the base SetProperty. The Selected_* navigation properties
 * are plain auto properties that carry both ignore attributes. The result text lives in one
 * CsLongString field, which two properties expose: the wrapper itself, and its string Value.
 */
using System;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;
using talretra.cs.shared.net.Attributes;

using Newtonsoft.Json;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models
{
  public class CsMfaProcessor : CsModelBaseT<CsMfaProcessor>, ICsMfaProcessor
  {
    public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.Cs;

    private CsEnums.CsMfaTypeEnum _CsMfaTypeEnum;
    public CsEnums.CsMfaTypeEnum CsMfaTypeEnum { get => _CsMfaTypeEnum; set => SetProperty(ref _CsMfaTypeEnum, value); }

    private Guid _CallerCsConceptId = Guid.Empty;
    public Guid CallerCsConceptId { get => _CallerCsConceptId; set => SetProperty(ref _CallerCsConceptId, value); }

    private Guid _CallerCsViewNavigationRequestId = Guid.Empty;
    public Guid CallerCsViewNavigationRequestId { get => _CallerCsViewNavigationRequestId; set => SetProperty(ref _CallerCsViewNavigationRequestId, value); }

    private Guid _CallerItemId = Guid.Empty;
    public Guid CallerItemId { get => _CallerItemId; set => SetProperty(ref _CallerItemId, value); }

    private bool _IsProcessed = default;
    public bool IsProcessed { get => _IsProcessed; set => SetProperty(ref _IsProcessed, value); }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_CsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_CallerCsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsViewNavigationRequest Selected_CallerCsViewNavigationRequestId_CsViewNavigationRequest { get; set; }

    /// <summary>
    /// Starts as an empty wrapper rather than null, so Result can read and write Value at once
    /// without a null check.
    /// </summary>
    private CsLongString _Result_AsCsLongString = new CsLongString();

    [CsClientIgnoreForPersistence]
    public CsLongString Result_AsCsLongString
    {
      get => _Result_AsCsLongString;
      // SetProperty is reached only when the incoming wrapper is not Equals to the current one, so
      // assigning an equal wrapper keeps the existing instance.
      set { if (!_Result_AsCsLongString.Equals(value)) { SetProperty(ref _Result_AsCsLongString, value); } }
    }

    [CsServerIgnoreForPersistence]
    public String Result
    {
      get => _Result_AsCsLongString.Value;
      // Writes into the current wrapper's Value in place and skips SetProperty, so the wrapper
      // reference stays the same.
      set { _Result_AsCsLongString.Value = value; }
    }

    public CsMfaProcessor() : base()
    {
    }

    public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      // If the instance also implements ICsDeviceDataSyncRecord, its TargetCsDatabaseEnum wins;
      // otherwise the cast gives null and ?? returns the Cs default.
      return (this as ICsDeviceDataSyncRecord)?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
    }

  }
}
