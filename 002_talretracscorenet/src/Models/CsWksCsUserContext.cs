/*
 * App-database model that pairs one workspace with one user by CsWksId and CsUserId. For that pair
 * it records the last target database, action, concept, item id and view. Each scalar stores
 * through SetProperty. Five Selected_* properties hold the resolved concept, workspace, user, last
 * concept and last view objects, and each carries both ignore attributes. The default target
 * database is App unless a device sync record supplies one.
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
  public class CsWksCsUserContext : CsAppModelBaseT<CsWksCsUserContext>, ICsWksCsUserContext
  {
    public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.App;

    private Guid _CsWksId = Guid.Empty;
    public Guid CsWksId { get => _CsWksId; set => SetProperty(ref _CsWksId, value); }

    private Guid _CsUserId = Guid.Empty;
    public Guid CsUserId { get => _CsUserId; set => SetProperty(ref _CsUserId, value); }

    /// <summary>
    /// Both Last enum fields start at their zero members, so a fresh context reports those values
    /// until one is written.
    /// </summary>
    private CsDatabaseEnum _LastTargetCsDatabaseEnum;
    public CsDatabaseEnum LastTargetCsDatabaseEnum { get => _LastTargetCsDatabaseEnum; set => SetProperty(ref _LastTargetCsDatabaseEnum, value); }

    private CsActionEnum _LastCsActionEnum;
    public CsActionEnum LastCsActionEnum { get => _LastCsActionEnum; set => SetProperty(ref _LastCsActionEnum, value); }

    /// <summary>
    /// The three Last Guid links start as Guid.Empty.
    /// </summary>
    private Guid _LastCsConceptId = Guid.Empty;
    public Guid LastCsConceptId { get => _LastCsConceptId; set => SetProperty(ref _LastCsConceptId, value); }

    private Guid _LastId = Guid.Empty;
    public Guid LastId { get => _LastId; set => SetProperty(ref _LastId, value); }

    private Guid _LastCsViewId = Guid.Empty;
    public Guid LastCsViewId { get => _LastCsViewId; set => SetProperty(ref _LastCsViewId, value); }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_CsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsWks Selected_CsWksId_CsWks { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsUser Selected_CsUserId_CsUser { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_LastCsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsView Selected_LastCsViewId_CsView { get; set; }

    public CsWksCsUserContext() : base()
    {
    }

    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      // The cast to ICsDeviceDataSyncRecord gives null when the interface isn't implemented, and
      // ?? then returns App.
      return (this as ICsDeviceDataSyncRecord)?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
    }

  }
}
