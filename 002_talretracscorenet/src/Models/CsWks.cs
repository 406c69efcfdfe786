/*
 * App-database model for a named workspace that is tied to a data region by CsDataRegionId, with
 * flags for being that region's default and for being active. Besides storing its properties
 * through SetProperty, it extends the base model's index list with an ascending index on
 * WorkspaceName. It chooses the App database unless a device sync record names another.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;
using talretra.cs.shared.net.Attributes;

using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
  public class CsWks : CsAppModelBaseT<CsWks>, ICsWks
  {
    public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.App;

    private Guid _CsDataRegionId = Guid.Empty;
    public Guid CsDataRegionId { get => _CsDataRegionId; set => SetProperty(ref _CsDataRegionId, value); }

    private String _WorkspaceName = String.Empty;
    public String WorkspaceName { get => _WorkspaceName; set => SetProperty(ref _WorkspaceName, value); }

    private Boolean _IsDefaultForDataRegion = default;
    public Boolean IsDefaultForDataRegion { get => _IsDefaultForDataRegion; set => SetProperty(ref _IsDefaultForDataRegion, value); }

    private Boolean _IsActive = default;
    public Boolean IsActive { get => _IsActive; set => SetProperty(ref _IsActive, value); }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_CsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsDataRegion Selected_CsDataRegionId_CsDataRegion { get; set; }

    /// <summary>
    /// Awaits the base indexes first and appends to that same list, so every index the base defines
    /// is kept and the workspace-name index comes last.
    /// </summary>
    public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
    {
      List<CsModelIndex> result = await base.GetCsModelIndexsAsync();

      List<CsConceptAspectIndex> csModelAspectIndexs = new List<CsConceptAspectIndex>();

      csModelAspectIndexs.Add(new CsConceptAspectIndex()
      {
        AspectName = nameof(WorkspaceName),

        IsAscending = true
      });


      // The Guid is a fixed literal, so this index gets the same identity on every call.
      result.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("754C37C7-C6A5-42DC-92A6-9DB68B0F4772"), false, csModelAspectIndexs));

      return result;
    }

    public CsWks() : base()
    {
    }

    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      // Returns App when the ICsDeviceDataSyncRecord cast gives null.
      return (this as ICsDeviceDataSyncRecord)?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
    }

  }
}
