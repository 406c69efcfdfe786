/*
 * Persistable model holding one security center name, which defaults to the Cs database, with a
 * Selected_CsConceptId_CsConcept slot excluded from persistence on both sides.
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
  public class CsSecurityCenter : CsModelBaseT<CsSecurityCenter>, ICsSecurityCenter
  {
    public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.Cs;

    private string _SecurityCenterName = String.Empty;
    public string SecurityCenterName { get => _SecurityCenterName; set => SetProperty(ref _SecurityCenterName, value); }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_CsConceptId_CsConcept { get; set; }

    public CsSecurityCenter() : base()
    {
    }

    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      // When the instance implements ICsDeviceDataSyncRecord, its TargetCsDatabaseEnum is
      // returned; otherwise the cast yields null and the Cs default applies.
      return (this as ICsDeviceDataSyncRecord)?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
    }

  }
}
