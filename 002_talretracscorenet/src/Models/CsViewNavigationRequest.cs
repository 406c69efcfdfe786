/*
 * App-database model for one navigation to a view: the action to run, an optional custom text,
 * fallback actions, and the target view, concept and item, each identified by Guid. Requests can
 * chain through ParentCsViewNavigationRequestId, and CsMfaProcessor refers to one of them through
 * its caller request id. Every scalar property stores through SetProperty. The Selected_*
 * properties hold resolved objects for the Guids and are excluded from persistence on both sides.
 */
using System;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;
using talretra.cs.shared.net.Attributes;

using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
  public class CsViewNavigationRequest : CsAppModelBaseT<CsViewNavigationRequest>, ICsViewNavigationRequest
  {
    public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.App;

    /// <summary>
    /// None of the enum fields here is given an initial value, so each starts at its zero member.
    /// </summary>
    private CsActionEnum _CsActionEnum;
    public CsActionEnum CsActionEnum { get => _CsActionEnum; set => SetProperty(ref _CsActionEnum, value); }

    private String _CsActionCustomText = String.Empty;
    public String CsActionCustomText { get => _CsActionCustomText; set => SetProperty(ref _CsActionCustomText, value); }
    private CsActionEnum _FallbackCsActionEnum;
    public CsActionEnum FallbackCsActionEnum { get => _FallbackCsActionEnum; set => SetProperty(ref _FallbackCsActionEnum, value); }

    private CsActionEnum _FallbackCsActionCustomEnum;
    public CsActionEnum FallbackCsActionCustomEnum { get => _FallbackCsActionCustomEnum; set => SetProperty(ref _FallbackCsActionCustomEnum, value); }

    /// <summary>
    /// All Guid links in this class start as Guid.Empty until assigned.
    /// </summary>
    private Guid _ItemCsViewId = Guid.Empty;
    public Guid ItemCsViewId { get => _ItemCsViewId; set => SetProperty(ref _ItemCsViewId, value); }

    private Guid _ParentCsViewNavigationRequestId = Guid.Empty;
    public Guid ParentCsViewNavigationRequestId { get => _ParentCsViewNavigationRequestId; set => SetProperty(ref _ParentCsViewNavigationRequestId, value); }

    private Guid _ItemCsConceptId = Guid.Empty;
    public Guid ItemCsConceptId { get => _ItemCsConceptId; set => SetProperty(ref _ItemCsConceptId, value); }

    private Guid _ItemId = Guid.Empty;
    public Guid ItemId { get => _ItemId; set => SetProperty(ref _ItemId, value); }

    private Boolean _IsItemNew = default;
    public Boolean IsItemNew { get => _IsItemNew; set => SetProperty(ref _IsItemNew, value); }

    private Boolean _IsCsActionEnumReplayable = default;
    public Boolean IsCsActionEnumReplayable { get => _IsCsActionEnumReplayable; set => SetProperty(ref _IsCsActionEnumReplayable, value); }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_CsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsView Selected_ItemCsViewId_CsView { get; set; }

    /// <summary>
    /// Holds the parent request object itself, so a loaded chain can be walked through objects as
    /// well as through the parent Guid.
    /// </summary>
    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsViewNavigationRequest Selected_ParentCsViewNavigationRequestId_CsViewNavigationRequest { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_ItemCsConceptId_CsConcept { get; set; }

    public CsViewNavigationRequest() : base()
    {
    }

    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      // Falls back to CsDatabaseEnum.App, not Cs, when the instance isn't an
      // ICsDeviceDataSyncRecord, in line with its CsAppModelBaseT base.
      return (this as ICsDeviceDataSyncRecord)?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
    }
  }
}
